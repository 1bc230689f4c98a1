/*
 * Delegate for OnClearStats; it receives only the event timestamp and no other data.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnClearStatsEventHandler([In] DateTime time);
}
