/*
 * Delegate for OnConnection; Name arrives as a BSTR and may be null, so check it before use.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnConnectionEventHandler([In] DateTime time, [In] ConnectionState cs, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
}
