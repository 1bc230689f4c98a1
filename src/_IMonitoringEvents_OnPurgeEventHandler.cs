/*
 * Delegate for OnPurge, carrying the timestamp and the PURGE enum value.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnPurgeEventHandler([In] DateTime time, [In] PURGE PURGE);
}
