/*
 * Delegate for OnTransmit; like OnRead, its payload is an untyped System.Array.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnTransmitEventHandler([In] DateTime time, [In] Array array);
}
