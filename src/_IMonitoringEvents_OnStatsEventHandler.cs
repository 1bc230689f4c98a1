/*
 * Delegate for OnStats; each of the six uint counters may reach 4294967295, so add them as ulong.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnStatsEventHandler([In] DateTime time, [In] uint ReceivedCount, [In] uint TransmittedCount, [In] uint FrameErrorCount, [In] uint SerialOverrunErrorCount, [In] uint BufferOverrunErrorCount, [In] uint ParityErrorCount);
}
