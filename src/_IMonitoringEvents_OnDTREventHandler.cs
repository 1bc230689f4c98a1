/*
 * Delegate for OnDTR, carrying the timestamp and a single bSet flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnDTREventHandler([In] DateTime time, [In] bool bSet);
}
