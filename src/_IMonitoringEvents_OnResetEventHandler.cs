/*
 * Delegate for OnReset; like OnClose, it passes only the timestamp.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnResetEventHandler([In] DateTime time);
}
