/*
 * Delegate for OnRTS, with the timestamp and a single bOn flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnRTSEventHandler([In] DateTime time, [In] bool bOn);
}
