/*
 * Receives monitoring callbacks through the _IMonitoringEvents interface and hands each one to a
 * delegate kept in a public field of matching name. Every callback method reads its own field.
 * When a delegate is set, the method calls it with the same arguments in the same order. When the
 * field is null, the method returns without doing anything. The constructor is internal, so only
 * code in this assembly can create the helper, and it starts with every delegate null. Handlers
 * therefore run only after code assigns them to these fields.
 */
namespace melvaTra
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated for COM, so COM callers reach
	/// this object only through the interfaces it implements, here _IMonitoringEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IMonitoringEvents_SinkHelper : _IMonitoringEvents
	{
		/// <summary>
		/// Each field holds the handler for the callback of the same name, and null means that
		/// callback is ignored. Assigning a field replaces any earlier handler. A combined delegate
		/// runs each of its targets in turn.
		/// </summary>
		public _IMonitoringEvents_OnClearStatsEventHandler m_OnClearStatsDelegate;
		public _IMonitoringEvents_OnGetPropertiesEventHandler m_OnGetPropertiesDelegate;
		public _IMonitoringEvents_OnGetModemStatusEventHandler m_OnGetModemStatusDelegate;
		public _IMonitoringEvents_OnWaitOnMaskEventHandler m_OnWaitOnMaskDelegate;
		public _IMonitoringEvents_OnXONEventHandler m_OnXONDelegate;
		public _IMonitoringEvents_OnXOFFEventHandler m_OnXOFFDelegate;
		public _IMonitoringEvents_OnRTSEventHandler m_OnRTSDelegate;
		public _IMonitoringEvents_OnResetEventHandler m_OnResetDelegate;
		public _IMonitoringEvents_OnDTREventHandler m_OnDTRDelegate;
		public _IMonitoringEvents_OnSetBreakEventHandler m_OnSetBreakDelegate;
		public _IMonitoringEvents_OnSetQueueSizeEventHandler m_OnSetQueueSizeDelegate;
		public _IMonitoringEvents_OnPurgeEventHandler m_OnPurgeDelegate;
		public _IMonitoringEvents_OnWaitMaskEventHandler m_OnWaitMaskDelegate;
		public _IMonitoringEvents_OnTimeoutsEventHandler m_OnTimeoutsDelegate;
		public _IMonitoringEvents_OnStatsEventHandler m_OnStatsDelegate;
		public _IMonitoringEvents_OnLineControlEventHandler m_OnLineControlDelegate;
		public _IMonitoringEvents_OnHandflowEventHandler m_OnHandflowDelegate;
		public _IMonitoringEvents_OnDTRRTSEventHandler m_OnDTRRTSDelegate;
		public _IMonitoringEvents_OnCommStatusEventHandler m_OnCommStatusDelegate;
		public _IMonitoringEvents_OnSerialCharsEventHandler m_OnSerialCharsDelegate;
		public _IMonitoringEvents_OnBaudRateEventHandler m_OnBaudRateDelegate;
		public _IMonitoringEvents_OnTransmitEventHandler m_OnTransmitDelegate;
		public _IMonitoringEvents_OnWriteEventHandler m_OnWriteDelegate;
		public _IMonitoringEvents_OnReadEventHandler m_OnReadDelegate;
		public _IMonitoringEvents_OnCloseEventHandler m_OnCloseDelegate;
		public _IMonitoringEvents_OnOpenEventHandler m_OnOpenDelegate;
		public _IMonitoringEvents_OnConnectionEventHandler m_OnConnectionDelegate;
		/// <summary>
		/// Stays 0 until the event provider stores its connection cookie here.
		/// </summary>
		public int m_dwCookie;

		public void OnClearStats(System.DateTime dt)
		{
			// An event that arrives with no handler set is dropped, not queued, so a handler
			// assigned later never sees earlier events.
			if (m_OnClearStatsDelegate != null)
			{
				// The handler runs on whatever thread made the callback, and this method does not
				// catch any exception the handler throws, so the exception passes back out to the
				// caller.
				m_OnClearStatsDelegate(dt);
			}
		}

		public void OnGetProperties(System.DateTime dt, System.UInt16 wPacketLength, System.UInt16 wPacketVersion, System.UInt32 dwMaxTxQueue, System.UInt32 dwMaxRxQueue, System.UInt32 dwCurrentTxQueue, System.UInt32 dwCurrentRxQueue, BAUDRATES dwMaxBaud, PROVIDERTYPE dwProvSubType, PROVIDERCAPS dwProvCapabilities, PROVIDERSETTABLE dwSettableParams, BAUDRATES dwSettableBaud, DATABITS_ST wSettableData, STOPPARITY_ST wSettableStopParity)
		{
			if (m_OnGetPropertiesDelegate != null)
			{
				// All fourteen values are forwarded in the order they arrive. A handler signature
				// must match this order exactly.
				m_OnGetPropertiesDelegate(dt, wPacketLength, wPacketVersion, dwMaxTxQueue, dwMaxRxQueue, dwCurrentTxQueue, dwCurrentRxQueue, dwMaxBaud, dwProvSubType, dwProvCapabilities, dwSettableParams, dwSettableBaud, wSettableData, wSettableStopParity);
			}
		}

		public void OnGetModemStatus(System.DateTime dt, MODEMSTATUS dwModemStatus)
		{
			if (m_OnGetModemStatusDelegate != null)
			{
				m_OnGetModemStatusDelegate(dt, dwModemStatus);
			}
		}

		/// <summary>
		/// OnWaitOnMask and OnWaitMask are separate callbacks with separate fields, so a handler
		/// set on one never receives the other's events.
		/// </summary>
		public void OnWaitOnMask(System.DateTime dt, EVENTS dwWaitMask)
		{
			if (m_OnWaitOnMaskDelegate != null)
			{
				m_OnWaitOnMaskDelegate(dt, dwWaitMask);
			}
		}

		public void OnXON(System.DateTime dt)
		{
			if (m_OnXONDelegate != null)
			{
				m_OnXONDelegate(dt);
			}
		}

		public void OnXOFF(System.DateTime dt)
		{
			if (m_OnXOFFDelegate != null)
			{
				m_OnXOFFDelegate(dt);
			}
		}

		public void OnRTS(System.DateTime dt, bool bEnable)
		{
			if (m_OnRTSDelegate != null)
			{
				m_OnRTSDelegate(dt, bEnable);
			}
		}

		public void OnReset(System.DateTime dt)
		{
			if (m_OnResetDelegate != null)
			{
				m_OnResetDelegate(dt);
			}
		}

		public void OnDTR(System.DateTime dt, bool bEnable)
		{
			if (m_OnDTRDelegate != null)
			{
				m_OnDTRDelegate(dt, bEnable);
			}
		}

		public void OnSetBreak(System.DateTime dt, bool bEnable)
		{
			if (m_OnSetBreakDelegate != null)
			{
				m_OnSetBreakDelegate(dt, bEnable);
			}
		}

		public void OnSetQueueSize(System.DateTime dt, System.UInt32 dwInQueue, System.UInt32 dwOutQueue)
		{
			if (m_OnSetQueueSizeDelegate != null)
			{
				m_OnSetQueueSizeDelegate(dt, dwInQueue, dwOutQueue);
			}
		}

		public void OnPurge(System.DateTime dt, PURGE dwFlags)
		{
			if (m_OnPurgeDelegate != null)
			{
				m_OnPurgeDelegate(dt, dwFlags);
			}
		}

		/// <summary>
		/// fReadBack is passed through untouched, and this method does not interpret it.
		/// </summary>
		public void OnWaitMask(System.DateTime dt, EVENTS dwFlags, bool fReadBack)
		{
			if (m_OnWaitMaskDelegate != null)
			{
				m_OnWaitMaskDelegate(dt, dwFlags, fReadBack);
			}
		}

		/// <summary>
		/// All five timeout values are UInt32, so a handler that lists them in a different order
		/// still compiles but receives swapped values, for example the read multiplier where it
		/// expects the write multiplier.
		/// </summary>
		public void OnTimeouts(System.DateTime dt, System.UInt32 ReadIntervalTimeout, System.UInt32 ReadTotalTimeoutMultiplier, System.UInt32 ReadTotalTimeoutConstant, System.UInt32 WriteTotalTimeoutMultiplier, System.UInt32 WriteTotalTimeoutConstant, bool fReadBack)
		{
			if (m_OnTimeoutsDelegate != null)
			{
				m_OnTimeoutsDelegate(dt, ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant, fReadBack);
			}
		}

		/// <summary>
		/// The six counters share one type, so a handler must take them in exactly this order:
		/// received, transmitted, frame, serial overrun, buffer overrun, then parity.
		/// </summary>
		public void OnStats(System.DateTime dt, System.UInt32 dwReceivedCount, System.UInt32 dwTransmittedCount, System.UInt32 dwFrameErrorCount, System.UInt32 dwSerialOverrunErrorCount, System.UInt32 dwBufferOverrunErrorCount, System.UInt32 dwParityErrorCount)
		{
			if (m_OnStatsDelegate != null)
			{
				m_OnStatsDelegate(dt, dwReceivedCount, dwTransmittedCount, dwFrameErrorCount, dwSerialOverrunErrorCount, dwBufferOverrunErrorCount, dwParityErrorCount);
			}
		}

		public void OnLineControl(System.DateTime dt, System.UInt32 ByteSize, STOPBITS StopBits, PARITY Parity, bool fReadBack)
		{
			if (m_OnLineControlDelegate != null)
			{
				m_OnLineControlDelegate(dt, ByteSize, StopBits, Parity, fReadBack);
			}
		}

		/// <summary>
		/// The four handshake and limit values arrive as raw UInt32 numbers, and no flag decoding
		/// happens here.
		/// </summary>
		public void OnHandflow(System.DateTime dt, System.UInt32 dwControlHandShake, System.UInt32 dwFlowReplace, System.UInt32 dwXonLimit, System.UInt32 dwXoffLimit, bool fReadBack)
		{
			if (m_OnHandflowDelegate != null)
			{
				m_OnHandflowDelegate(dt, dwControlHandShake, dwFlowReplace, dwXonLimit, dwXoffLimit, fReadBack);
			}
		}

		public void OnDTRRTS(System.DateTime dt, bool fDTR, bool fRTS)
		{
			if (m_OnDTRRTSDelegate != null)
			{
				m_OnDTRRTSDelegate(dt, fDTR, fRTS);
			}
		}

		/// <summary>
		/// The two queue counts follow the error and hold-reason values, so positional order
		/// decides which number a handler reads as which.
		/// </summary>
		public void OnCommStatus(System.DateTime dt, System.UInt32 dwErrors, System.UInt32 dwHoldReasons, System.UInt32 cbInQue, System.UInt32 cbOutQue, bool fEofReceived, bool fWaitForImmediate)
		{
			if (m_OnCommStatusDelegate != null)
			{
				m_OnCommStatusDelegate(dt, dwErrors, dwHoldReasons, cbInQue, cbOutQue, fEofReceived, fWaitForImmediate);
			}
		}

		/// <summary>
		/// The six special characters are all System.Byte, so the same ordering rule applies: EOF,
		/// error, break, event, XON, XOFF, then the flag.
		/// </summary>
		public void OnSerialChars(System.DateTime dt, System.Byte EofChar, System.Byte ErrorChar, System.Byte BreakChar, System.Byte EventChar, System.Byte XonChar, System.Byte XoffChar, bool fReadBack)
		{
			if (m_OnSerialCharsDelegate != null)
			{
				m_OnSerialCharsDelegate(dt, EofChar, ErrorChar, BreakChar, EventChar, XonChar, XoffChar, fReadBack);
			}
		}

		public void OnBaudRate(System.DateTime dt, System.UInt32 dwNewRate, bool fReadBack)
		{
			if (m_OnBaudRateDelegate != null)
			{
				m_OnBaudRateDelegate(dt, dwNewRate, fReadBack);
			}
		}

		/// <summary>
		/// The buffer is passed on as the same System.Array reference this method receives, with
		/// its element type unchecked, so changes a handler makes to it are made to that object.
		/// </summary>
		public void OnTransmit(System.DateTime dt, System.Array buf)
		{
			if (m_OnTransmitDelegate != null)
			{
				m_OnTransmitDelegate(dt, buf);
			}
		}

		public void OnWrite(System.DateTime dt, System.Array buf)
		{
			if (m_OnWriteDelegate != null)
			{
				m_OnWriteDelegate(dt, buf);
			}
		}

		/// <summary>
		/// OnTransmit, OnWrite and OnRead take the same argument shapes but use separate fields, so
		/// each needs its own handler.
		/// </summary>
		public void OnRead(System.DateTime dt, System.Array buf)
		{
			if (m_OnReadDelegate != null)
			{
				m_OnReadDelegate(dt, buf);
			}
		}

		public void OnClose(System.DateTime dt)
		{
			if (m_OnCloseDelegate != null)
			{
				m_OnCloseDelegate(dt);
			}
		}

		/// <summary>
		/// The process name may be any string the source supplies, and it is passed on without
		/// checks.
		/// </summary>
		public void OnOpen(System.DateTime dt, string szProcessName, System.UInt32 dwProcessId)
		{
			if (m_OnOpenDelegate != null)
			{
				m_OnOpenDelegate(dt, szProcessName, dwProcessId);
			}
		}

		/// <summary>
		/// The state value and device name pass through unchanged, and a null name reaches the
		/// handler as null.
		/// </summary>
		public void OnConnection(System.DateTime dt, ConnectionState state, string szDeviceName)
		{
			if (m_OnConnectionDelegate != null)
			{
				m_OnConnectionDelegate(dt, state, szDeviceName);
			}
		}

		/// <summary>
		/// The explicit assignments set the same values C# already gives fields by default, so
		/// every handler starts unset and the cookie starts at 0.
		/// </summary>
		internal _IMonitoringEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnClearStatsDelegate = null;
			m_OnGetPropertiesDelegate = null;
			m_OnGetModemStatusDelegate = null;
			m_OnWaitOnMaskDelegate = null;
			m_OnXONDelegate = null;
			m_OnXOFFDelegate = null;
			m_OnRTSDelegate = null;
			m_OnResetDelegate = null;
			m_OnDTRDelegate = null;
			m_OnSetBreakDelegate = null;
			m_OnSetQueueSizeDelegate = null;
			m_OnPurgeDelegate = null;
			m_OnWaitMaskDelegate = null;
			m_OnTimeoutsDelegate = null;
			m_OnStatsDelegate = null;
			m_OnLineControlDelegate = null;
			m_OnHandflowDelegate = null;
			m_OnDTRRTSDelegate = null;
			m_OnCommStatusDelegate = null;
			m_OnSerialCharsDelegate = null;
			m_OnBaudRateDelegate = null;
			m_OnTransmitDelegate = null;
			m_OnWriteDelegate = null;
			m_OnReadDelegate = null;
			m_OnCloseDelegate = null;
			m_OnOpenDelegate = null;
			m_OnConnectionDelegate = null;
		}
	}
}
