/*
 * Delegate for OnGetModemStatus; the MODEMSTATUS value may hold a number with no named member.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnGetModemStatusEventHandler([In] DateTime time, [In] MODEMSTATUS MODEMSTATUS);
}
