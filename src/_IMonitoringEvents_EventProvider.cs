/*
 * Keeps the managed handlers of all twenty-seven monitoring events on one sink object that the
 * component calls back. The state that every accessor shares is the pair m_ConnectionPoint and
 * m_Sink, both null while unadvised and both set while advised; only Advise and UnadviseIfUnused
 * change them, and each accessor calls them under a lock on the provider. A remove before any add,
 * or after the sink is dropped, changes nothing. Unadvising inspects the sink's delegate fields by
 * reflection instead of counting handlers, so no per-event bookkeeping is kept here.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace melvaTra
{
	/// <summary>
	/// Named by the ComEventInterface attribute of _IMonitoringEvents_Event and built with the
	/// component's connection point container. The first handler advises one SinkHelper on the
	/// _IMonitoringEvents connection point; each handler is combined into the helper's field of its
	/// event; when no field holds a handler any more, the helper is unadvised and dropped.
	/// </summary>
	internal sealed class _IMonitoringEvents_EventProvider : _IMonitoringEvents_Event
	{
		/// <summary>
		/// Set once; the cast in the constructor throws InvalidCastException for an object that has
		/// no connection points.
		/// </summary>
		private readonly IConnectionPointContainer m_ConnectionPointContainer;
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// The advised helper, or null when unadvised; the remove accessors test it to skip all
		/// work.
		/// </summary>
		private _IMonitoringEvents_SinkHelper m_Sink;

		/// <summary>
		/// Takes object because the component is handed over untyped, by the runtime or by
		/// StubConnectionPoint.CreateEventProvider through reflection.
		/// </summary>
		public _IMonitoringEvents_EventProvider(object pointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
		}

		/// <summary>
		/// Returns the advised sink, creating it only when there is none, so all events share one
		/// helper, one cookie and one connection.
		/// </summary>
		private _IMonitoringEvents_SinkHelper Advise()
		{
			if (m_Sink == null)
			{
				// A component without this connection point fails the lookup (the stub throws
				// COMException); m_Sink stays null, so the next add tries again.
				Guid iid = typeof(_IMonitoringEvents).GUID;
				m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
				_IMonitoringEvents_SinkHelper sink = new _IMonitoringEvents_SinkHelper();
				// The cookie is written straight into the helper, where UnadviseIfUnused reads it
				// back; m_Sink is set only after Advise returns, so a failed Advise leaves it
				// null.
				m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
				m_Sink = sink;
			}
			return m_Sink;
		}

		/// <summary>
		/// Callers check m_Sink first, since this dereferences it. Example: with OnConnection and
		/// OnWrite handlers attached, removing OnWrite finds m_OnConnectionDelegate still set and
		/// returns; removing OnConnection then finds every delegate field null and unadvises.
		/// </summary>
		private void UnadviseIfUnused()
		{
			// GetFields without arguments returns only public fields, so those are the handler
			// fields looked at.
			foreach (var field in typeof(_IMonitoringEvents_SinkHelper).GetFields())
			{
				// Every delegate type derives from Delegate, so each handler field is tested and
				// the int cookie is skipped; a single non-null field keeps the connection.
				if (field.FieldType.IsSubclassOf(typeof(Delegate)) && field.GetValue(m_Sink) != null)
				{
					return;
				}
			}
			// Unadvise takes the cookie from Advise; both references are then dropped, so the next
			// add advises a new helper under a new cookie.
			m_ConnectionPoint.Unadvise(m_Sink.m_dwCookie);
			m_Sink.m_dwCookie = 0;
			m_Sink = null;
			m_ConnectionPoint = null;
		}

		public event _IMonitoringEvents_OnConnectionEventHandler OnConnection
		{
			// The lock makes the first-handler check in Advise and the combine one step, so two
			// first adds cannot advise two helpers. Adding the same handler twice combines it
			// twice: it is called twice and needs two removes.
			add { lock (this) { Advise().m_OnConnectionDelegate += value; } }
			// Without a sink there is nothing to remove from. Removing a handler that was never
			// added leaves the field as it was, and UnadviseIfUnused still runs.
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnConnectionDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnOpenEventHandler OnOpen
		{
			// Same accessors as OnConnection with only the helper field changed; every event below
			// follows this pattern.
			add { lock (this) { Advise().m_OnOpenDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnOpenDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnCloseEventHandler OnClose
		{
			add { lock (this) { Advise().m_OnCloseDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnCloseDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnReadEventHandler OnRead
		{
			add { lock (this) { Advise().m_OnReadDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnReadDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnWriteEventHandler OnWrite
		{
			add { lock (this) { Advise().m_OnWriteDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnWriteDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnTransmitEventHandler OnTransmit
		{
			add { lock (this) { Advise().m_OnTransmitDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnTransmitDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnBaudRateEventHandler OnBaudRate
		{
			add { lock (this) { Advise().m_OnBaudRateDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnBaudRateDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnSerialCharsEventHandler OnSerialChars
		{
			add { lock (this) { Advise().m_OnSerialCharsDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnSerialCharsDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnCommStatusEventHandler OnCommStatus
		{
			add { lock (this) { Advise().m_OnCommStatusDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnCommStatusDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnDTRRTSEventHandler OnDTRRTS
		{
			add { lock (this) { Advise().m_OnDTRRTSDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnDTRRTSDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnHandflowEventHandler OnHandflow
		{
			add { lock (this) { Advise().m_OnHandflowDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnHandflowDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnLineControlEventHandler OnLineControl
		{
			add { lock (this) { Advise().m_OnLineControlDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnLineControlDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnStatsEventHandler OnStats
		{
			add { lock (this) { Advise().m_OnStatsDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnStatsDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnTimeoutsEventHandler OnTimeouts
		{
			add { lock (this) { Advise().m_OnTimeoutsDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnTimeoutsDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnWaitMaskEventHandler OnWaitMask
		{
			add { lock (this) { Advise().m_OnWaitMaskDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnWaitMaskDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnPurgeEventHandler OnPurge
		{
			add { lock (this) { Advise().m_OnPurgeDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnPurgeDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnSetQueueSizeEventHandler OnSetQueueSize
		{
			add { lock (this) { Advise().m_OnSetQueueSizeDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnSetQueueSizeDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnSetBreakEventHandler OnSetBreak
		{
			add { lock (this) { Advise().m_OnSetBreakDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnSetBreakDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnDTREventHandler OnDTR
		{
			add { lock (this) { Advise().m_OnDTRDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnDTRDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnResetEventHandler OnReset
		{
			add { lock (this) { Advise().m_OnResetDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnResetDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnRTSEventHandler OnRTS
		{
			add { lock (this) { Advise().m_OnRTSDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnRTSDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnXOFFEventHandler OnXOFF
		{
			add { lock (this) { Advise().m_OnXOFFDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnXOFFDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnXONEventHandler OnXON
		{
			add { lock (this) { Advise().m_OnXONDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnXONDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnWaitOnMaskEventHandler OnWaitOnMask
		{
			add { lock (this) { Advise().m_OnWaitOnMaskDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnWaitOnMaskDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnGetModemStatusEventHandler OnGetModemStatus
		{
			add { lock (this) { Advise().m_OnGetModemStatusDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnGetModemStatusDelegate -= value; UnadviseIfUnused(); } } }
		}

		public event _IMonitoringEvents_OnGetPropertiesEventHandler OnGetProperties
		{
			add { lock (this) { Advise().m_OnGetPropertiesDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnGetPropertiesDelegate -= value; UnadviseIfUnused(); } } }
		}

		/// <summary>
		/// UnadviseIfUnused needs no change for a new event, since it finds the delegate fields by
		/// reflection; only a field on the helper and an accessor pair like this one.
		/// </summary>
		public event _IMonitoringEvents_OnClearStatsEventHandler OnClearStats
		{
			add { lock (this) { Advise().m_OnClearStatsDelegate += value; } }
			remove { lock (this) { if (m_Sink != null) { m_Sink.m_OnClearStatsDelegate -= value; UnadviseIfUnused(); } } }
		}
	}
}
