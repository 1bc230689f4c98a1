// Stand-in for the native serial-port monitoring component: the devices its driver sees.
using System;
using System.Collections;
using System.Collections.Generic;

namespace melvaTra
{
	public sealed class StubDevice : Device
	{
		public StubDevice(string name, DeviceType type)
		{
			Name = name;
			Type = type;
		}

		public string Name { get; }

		public DeviceType Type { get; }
	}

	/// <summary>
	/// The devices in the order they came; the indexer takes a position or a name.
	/// </summary>
	public sealed class StubDeviceCollection : IDeviceCollection
	{
		internal readonly List<Device> m_Devices = new List<Device>();

		public int Count => m_Devices.Count;

		public Device this[object Index]
		{
			get
			{
				if (Index is int position && position >= 0 && position < m_Devices.Count)
				{
					return m_Devices[position];
				}
				return m_Devices.Find(device => Index is string name && device.Name == name)
					?? throw new ArgumentException("No device " + Index, nameof(Index));
			}
		}

		public IEnumerator GetEnumerator() => m_Devices.ToArray().GetEnumerator();
	}
}
