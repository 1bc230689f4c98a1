/*
 * Delegate for OnOpen; Name may be null as a BSTR, and ProcessId is unsigned.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnOpenEventHandler([In] DateTime time, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] uint ProcessId);
}
