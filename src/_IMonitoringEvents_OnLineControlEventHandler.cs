/*
 * Delegate for OnLineControl; WordLength is a raw uint, while STOPBITS and PARITY use enums.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnLineControlEventHandler([In] DateTime time, [In] uint WordLength, [In] STOPBITS STOPBITS, [In] PARITY PARITY, [In] bool bGet);
}
