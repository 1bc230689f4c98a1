// Stand-in for the native serial-port monitoring component: the serial monitor object.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace melvaTra
{
	/// <summary>
	/// Starts with no devices; AddDevice and RemoveDevice stand for the driver seeing a port come or
	/// go. The activation calls always refuse: the licence stays in force.
	/// </summary>
	public sealed class StubSerialMonitor : SerialMonitor, IConnectionPointContainer
	{
		private readonly StubConnectionPoint m_Point = new StubConnectionPoint(typeof(_ISerialMonitorEvents));
		private readonly StubDeviceCollection m_Devices = new StubDeviceCollection();
		private readonly _ISerialMonitorEvents_Event m_Events;

		public StubSerialMonitor()
		{
			m_Events = StubConnectionPoint.CreateEventProvider<_ISerialMonitorEvents_Event>(this);
		}

		public IDeviceCollection Devices => m_Devices;

		public event _ISerialMonitorEvents_OnChangeEventHandler OnChange
		{
			add { m_Events.OnChange += value; }
			remove { m_Events.OnChange -= value; }
		}

		public void AddDevice(string name, DeviceType type)
		{
			m_Devices.m_Devices.Add(new StubDevice(name, type));
			RaiseChange();
		}

		public void RemoveDevice(string name)
		{
			m_Devices.m_Devices.Remove(m_Devices[name]);
			RaiseChange();
		}

		private void RaiseChange()
		{
			foreach (_ISerialMonitorEvents sink in m_Point.Sinks.ToArray())
			{
				sink.OnChange();
			}
		}

		public Monitoring CreateMonitor() => new StubMonitoring(m_Devices);

		public void SetActivationCode(string ActivationCode) => throw new COMException("The activation code is refused.");

		public void DisplayActivationDialog(ref _RemotableHandle hWnd) => throw new COMException("Activation is refused.");

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = m_Point.Find(riid);

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
	}
}
