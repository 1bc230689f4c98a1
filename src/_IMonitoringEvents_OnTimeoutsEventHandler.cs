/*
 * Delegate for OnTimeouts: five unsigned timeout values, the read values before the write values,
 * followed by the bGet flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnTimeoutsEventHandler([In] DateTime time, [In] uint ReadIntervalTimeout, [In] uint ReadTotalTimeoutMultiplier, [In] uint ReadTotalTimeoutConstant, [In] uint WriteTotalTimeoutMultiplier, [In] uint WriteTotalTimeoutConstant, [In] bool bGet);
}
