/*
 * Delegate mirroring OnCommStatus: a timestamp, four unsigned values, then two boolean flags, in
 * that order.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnCommStatusEventHandler([In] DateTime time, [In] uint Errors, [In] uint HoldReasons, [In] uint AmountInInQueue, [In] uint AmountInOutQueue, [In] bool EofReceived, [In] bool WaitForImmediate);
}
