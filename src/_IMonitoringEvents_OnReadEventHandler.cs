/*
 * Delegate for OnRead; check the Array's element type and rank before casting it.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnReadEventHandler([In] DateTime time, [In] Array array);
}
