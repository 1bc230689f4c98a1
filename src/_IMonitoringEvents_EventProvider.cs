namespace melvaTra
{
	/// <summary>
	/// Event provider named by the ComEventInterface attribute of _IMonitoringEvents_Event; filled in by the next issue.
	/// </summary>
	internal sealed class _IMonitoringEvents_EventProvider : _IMonitoringEvents_Event
	{
		public _IMonitoringEvents_EventProvider(object pointContainer)
		{
		}

		public event _IMonitoringEvents_OnConnectionEventHandler OnConnection { add { } remove { } }
		public event _IMonitoringEvents_OnOpenEventHandler OnOpen { add { } remove { } }
		public event _IMonitoringEvents_OnCloseEventHandler OnClose { add { } remove { } }
		public event _IMonitoringEvents_OnReadEventHandler OnRead { add { } remove { } }
		public event _IMonitoringEvents_OnWriteEventHandler OnWrite { add { } remove { } }
		public event _IMonitoringEvents_OnTransmitEventHandler OnTransmit { add { } remove { } }
		public event _IMonitoringEvents_OnBaudRateEventHandler OnBaudRate { add { } remove { } }
		public event _IMonitoringEvents_OnSerialCharsEventHandler OnSerialChars { add { } remove { } }
		public event _IMonitoringEvents_OnCommStatusEventHandler OnCommStatus { add { } remove { } }
		public event _IMonitoringEvents_OnDTRRTSEventHandler OnDTRRTS { add { } remove { } }
		public event _IMonitoringEvents_OnHandflowEventHandler OnHandflow { add { } remove { } }
		public event _IMonitoringEvents_OnLineControlEventHandler OnLineControl { add { } remove { } }
		public event _IMonitoringEvents_OnStatsEventHandler OnStats { add { } remove { } }
		public event _IMonitoringEvents_OnTimeoutsEventHandler OnTimeouts { add { } remove { } }
		public event _IMonitoringEvents_OnWaitMaskEventHandler OnWaitMask { add { } remove { } }
		public event _IMonitoringEvents_OnPurgeEventHandler OnPurge { add { } remove { } }
		public event _IMonitoringEvents_OnSetQueueSizeEventHandler OnSetQueueSize { add { } remove { } }
		public event _IMonitoringEvents_OnSetBreakEventHandler OnSetBreak { add { } remove { } }
		public event _IMonitoringEvents_OnDTREventHandler OnDTR { add { } remove { } }
		public event _IMonitoringEvents_OnResetEventHandler OnReset { add { } remove { } }
		public event _IMonitoringEvents_OnRTSEventHandler OnRTS { add { } remove { } }
		public event _IMonitoringEvents_OnXOFFEventHandler OnXOFF { add { } remove { } }
		public event _IMonitoringEvents_OnXONEventHandler OnXON { add { } remove { } }
		public event _IMonitoringEvents_OnWaitOnMaskEventHandler OnWaitOnMask { add { } remove { } }
		public event _IMonitoringEvents_OnGetModemStatusEventHandler OnGetModemStatus { add { } remove { } }
		public event _IMonitoringEvents_OnGetPropertiesEventHandler OnGetProperties { add { } remove { } }
		public event _IMonitoringEvents_OnClearStatsEventHandler OnClearStats { add { } remove { } }
	}
}
