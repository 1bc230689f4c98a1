/*
 * Delegate for OnSetBreak, carrying the timestamp and a single bOn flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnSetBreakEventHandler([In] DateTime time, [In] bool bOn);
}
