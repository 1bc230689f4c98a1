/*
 * Delegate mirroring the 14-parameter OnGetProperties method. PacketLength and PacketVersion are
 * ushort (0 to 65535) and the queue values are uint, so argument order and types must stay
 * identical to the interface method.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnGetPropertiesEventHandler([In] DateTime time, [In] ushort PacketLength, [In] ushort PacketVersion, [In] uint MaxTxQueue, [In] uint MaxRxQueue, [In] uint CurrentTxQueue, [In] uint CurrentRxQueue, [In] BAUDRATES MaxBaudRate, [In] PROVIDERTYPE PROVIDERTYPE, [In] PROVIDERCAPS PROVIDERCAPS, [In] PROVIDERSETTABLE ProviderSettableParams, [In] BAUDRATES SettableBaudRates, [In] DATABITS_ST SettableData, [In] STOPPARITY_ST SettableStopParity);
}
