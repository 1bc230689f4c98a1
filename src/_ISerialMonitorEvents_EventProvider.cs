using System;
using System.Runtime.InteropServices.ComTypes;

namespace melvaTra
{
	/// <summary>
	/// Named by the ComEventInterface attribute of _ISerialMonitorEvents_Event and built with the
	/// component's connection point container. The first OnChange handler advises a SinkHelper on
	/// the _ISerialMonitorEvents connection point; removing the last one unadvises it.
	/// </summary>
	internal sealed class _ISerialMonitorEvents_EventProvider : _ISerialMonitorEvents_Event
	{
		private readonly IConnectionPointContainer m_ConnectionPointContainer;
		private IConnectionPoint m_ConnectionPoint;
		private _ISerialMonitorEvents_SinkHelper m_Sink;

		public _ISerialMonitorEvents_EventProvider(object pointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
		}

		/// <summary>
		/// With a handler left, advises the sink if it is not yet; with none, unadvises it if it is.
		/// </summary>
		private void Update(_ISerialMonitorEvents_OnChangeEventHandler handlers)
		{
			if (handlers != null && m_Sink == null)
			{
				Guid iid = typeof(_ISerialMonitorEvents).GUID;
				m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
				_ISerialMonitorEvents_SinkHelper sink = new _ISerialMonitorEvents_SinkHelper();
				m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
				m_Sink = sink;
			}
			else if (handlers == null && m_Sink != null)
			{
				m_ConnectionPoint.Unadvise(m_Sink.m_dwCookie);
				m_Sink.m_dwCookie = 0;
				m_Sink = null;
				m_ConnectionPoint = null;
				return;
			}
			if (m_Sink != null)
			{
				m_Sink.m_OnChangeDelegate = handlers;
			}
		}

		public event _ISerialMonitorEvents_OnChangeEventHandler OnChange
		{
			add { lock (this) { Update(m_Sink?.m_OnChangeDelegate + value); } }
			remove { lock (this) { Update(m_Sink?.m_OnChangeDelegate - value); } }
		}
	}
}
