/*
 * Delegate for OnWaitOnMask; it has the same EVENTS parameter as OnWaitMask but no bGet.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnWaitOnMaskEventHandler([In] DateTime time, [In] EVENTS WaitMask);
}
