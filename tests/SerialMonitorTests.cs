/*
 * Tests a serial monitor through a stub component. The stub adds and removes devices and raises
 * change events, while each test reads the results back through the SerialMonitor view of the same
 * object. The tests cover device listing, lookup by name and by index, OnChange subscription
 * counting against the stub's connection point, and the refusal of activation. xUnit creates a new
 * instance per test, so each test starts with an empty stub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Xunit;

namespace melvaTra
{
	public class SerialMonitorTests
	{
		private readonly StubSerialMonitor m_Component = new StubSerialMonitor();
		/// <summary>
		/// Same object as m_Component: setup calls stub-only members, and assertions go through
		/// SerialMonitor.
		/// </summary>
		private SerialMonitor SerialMonitor => m_Component;

		internal static int AdvisedSinks<TSource>(object component)
		{
			// The connection point is found by TSource's interface GUID. The cast below works only
			// when the point is the stub's own type.
			Guid iid = typeof(TSource).GUID;
			((IConnectionPointContainer)component).FindConnectionPoint(ref iid, out IConnectionPoint point);
			return ((StubConnectionPoint)point).Sinks.Count;
		}

		[Fact]
		public void ListsTheDevicesWithNameAndType()
		{
			m_Component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
			m_Component.AddDevice("COM3", DeviceType.DEVICETYPE_MODEM);

			Assert.Equal(2, SerialMonitor.Devices.Count);
			Assert.Equal(new[] { "COM1 DEVICETYPE_PORT", "COM3 DEVICETYPE_MODEM" },
				SerialMonitor.Devices.Cast<Device>().Select(device => $"{device.Name} {device.Type}"));
		}

		[Fact]
		public void LooksDevicesUpByNameAndPositionAndRefusesUnknownOnes()
		{
			m_Component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
			m_Component.AddDevice("COM3", DeviceType.DEVICETYPE_MODEM);

			Assert.Equal(DeviceType.DEVICETYPE_MODEM, SerialMonitor.Devices["COM3"].Type);
			Assert.Equal("COM3", SerialMonitor.Devices[1].Name);
			Assert.Throws<ArgumentException>(() => SerialMonitor.Devices["COM2"]);
			// Only indexes 0 and 1 exist, so index 2 must throw just as the unknown name does.
			Assert.Throws<ArgumentException>(() => SerialMonitor.Devices[2]);
		}

		[Fact]
		public void HearsDevicesComeAndGoUntilTheHandlerIsRemoved()
		{
			var counts = new List<int>();
			// Counting inside the handler yields 1 and then 0, which shows the event fires after
			// each change is applied.
			_ISerialMonitorEvents_OnChangeEventHandler handler = () => counts.Add(SerialMonitor.Devices.Count);
			SerialMonitor.OnChange += handler;
			m_Component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
			m_Component.RemoveDevice("COM1");
			SerialMonitor.OnChange -= handler;
			m_Component.AddDevice("COM2", DeviceType.DEVICETYPE_PORT);

			Assert.Equal(new[] { 1, 0 }, counts);
		}

		[Fact]
		public void CombinesOnChangeHandlersAndUnadvisesAfterTheLast()
		{
			var calls = new List<string>();
			_ISerialMonitorEvents_OnChangeEventHandler first = () => calls.Add("first");
			_ISerialMonitorEvents_OnChangeEventHandler second = () => calls.Add("second");
			SerialMonitor.OnChange += first;
			SerialMonitor.OnChange += second;
			m_Component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
			// Removing a delegate that was never added must leave both real handlers in place.
			SerialMonitor.OnChange -= () => calls.Add("never added");
			SerialMonitor.OnChange -= first;
			m_Component.AddDevice("COM2", DeviceType.DEVICETYPE_PORT);
			Assert.Equal(new[] { "first", "second", "second" }, calls);
			// One handler remains, so exactly one sink stays advised.
			Assert.Equal(1, AdvisedSinks<_ISerialMonitorEvents>(m_Component));

			SerialMonitor.OnChange -= second;
			Assert.Equal(0, AdvisedSinks<_ISerialMonitorEvents>(m_Component));
			// Subscribing after the count dropped to zero must advise a sink again.
			SerialMonitor.OnChange += first;
			m_Component.AddDevice("COM3", DeviceType.DEVICETYPE_PORT);
			Assert.Equal(1, AdvisedSinks<_ISerialMonitorEvents>(m_Component));
			Assert.Equal("first", calls.Last());
		}

		[Fact]
		public void RefusesEveryActivation()
		{
			// Default handle, passed by ref to the dialog call.
			var window = new _RemotableHandle();
			Assert.Throws<COMException>(() => SerialMonitor.SetActivationCode("1234-5678-9ABC"));
			Assert.Throws<COMException>(() => SerialMonitor.DisplayActivationDialog(ref window));
		}
	}
}
