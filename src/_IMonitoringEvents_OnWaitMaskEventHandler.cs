/*
 * Delegate for OnWaitMask, passing the EVENTS value and the bGet flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnWaitMaskEventHandler([In] DateTime time, [In] EVENTS WaitMask, [In] bool bGet);
}
