/*
 * Delegate for OnXOFF; it receives only the timestamp of the event.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnXOFFEventHandler([In] DateTime time);
}
