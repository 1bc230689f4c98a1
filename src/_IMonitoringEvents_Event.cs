/*
 * Declares the twenty-seven managed events that Monitoring inherits, so callers subscribe to the
 * component's callbacks with plain += and -=. Each accessor call ends in
 * _IMonitoringEvents_EventProvider, which combines the handler into one shared sink helper and
 * keeps that helper advised on the component's connection point while any event still holds a
 * handler. StubMonitoring implements these events by forwarding every accessor to such a provider
 * that it creates for itself.
 */
using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// Managed event view of _IMonitoringEvents, one event for each of its methods; the runtime
	/// hands += and -= to the provider.
	/// </summary>
	[ComEventInterface(typeof(_IMonitoringEvents), typeof(_IMonitoringEvents_EventProvider))]
	[ComVisible(false)]
	public interface _IMonitoringEvents_Event
	{
		/// <summary>
		/// Handlers get the time, the connection state and the device name, in that order; the stub
		/// raises this event from Connect and Disconnect.
		/// </summary>
		event _IMonitoringEvents_OnConnectionEventHandler OnConnection;
		event _IMonitoringEvents_OnOpenEventHandler OnOpen;
		event _IMonitoringEvents_OnCloseEventHandler OnClose;
		event _IMonitoringEvents_OnReadEventHandler OnRead;
		event _IMonitoringEvents_OnWriteEventHandler OnWrite;
		event _IMonitoringEvents_OnTransmitEventHandler OnTransmit;
		event _IMonitoringEvents_OnBaudRateEventHandler OnBaudRate;
		event _IMonitoringEvents_OnSerialCharsEventHandler OnSerialChars;
		event _IMonitoringEvents_OnCommStatusEventHandler OnCommStatus;
		event _IMonitoringEvents_OnDTRRTSEventHandler OnDTRRTS;
		event _IMonitoringEvents_OnHandflowEventHandler OnHandflow;
		event _IMonitoringEvents_OnLineControlEventHandler OnLineControl;
		event _IMonitoringEvents_OnStatsEventHandler OnStats;
		event _IMonitoringEvents_OnTimeoutsEventHandler OnTimeouts;
		event _IMonitoringEvents_OnWaitMaskEventHandler OnWaitMask;
		event _IMonitoringEvents_OnPurgeEventHandler OnPurge;
		event _IMonitoringEvents_OnSetQueueSizeEventHandler OnSetQueueSize;
		event _IMonitoringEvents_OnSetBreakEventHandler OnSetBreak;
		event _IMonitoringEvents_OnDTREventHandler OnDTR;
		event _IMonitoringEvents_OnResetEventHandler OnReset;
		event _IMonitoringEvents_OnRTSEventHandler OnRTS;
		event _IMonitoringEvents_OnXOFFEventHandler OnXOFF;
		event _IMonitoringEvents_OnXONEventHandler OnXON;
		event _IMonitoringEvents_OnWaitOnMaskEventHandler OnWaitOnMask;
		event _IMonitoringEvents_OnGetModemStatusEventHandler OnGetModemStatus;
		event _IMonitoringEvents_OnGetPropertiesEventHandler OnGetProperties;
		event _IMonitoringEvents_OnClearStatsEventHandler OnClearStats;
	}
}
