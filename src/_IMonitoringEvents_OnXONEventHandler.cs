/*
 * Delegate for OnXON; like OnXOFF, it carries nothing but the timestamp.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnXONEventHandler([In] DateTime time);
}
