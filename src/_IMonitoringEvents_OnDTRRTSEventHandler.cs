/*
 * Delegate for OnDTRRTS, reporting the DTR and RTS flags together in one call.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnDTRRTSEventHandler([In] DateTime time, [In] bool DTR, [In] bool RTS);
}
