/*
 * Delegate matching OnBaudRate: a timestamp, the unsigned BaudRate, then the bGet flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnBaudRateEventHandler([In] DateTime time, [In] uint BaudRate, [In] bool bGet);
}
