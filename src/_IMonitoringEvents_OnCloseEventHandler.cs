/*
 * Delegate for OnClose; like OnClearStats, it takes nothing beyond the timestamp.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnCloseEventHandler([In] DateTime time);
}
