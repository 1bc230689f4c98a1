// Stand-in for the native serial-port monitoring component: the monitor that CreateMonitor makes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace melvaTra
{
	/// <summary>
	/// Connects to devices of its serial monitor and replays a session file as the driver's
	/// traffic: one event a line, "time port event args...", time in ISO 8601 UTC, the event the
	/// _IMonitoringEvents method name without "On", data as hex digits, flags as 0 or 1, enums by
	/// name, numbers in decimal. Only connected ports deliver.
	/// </summary>
	public sealed class StubMonitoring : Monitoring, IConnectionPointContainer
	{
		private readonly StubConnectionPoint m_Point = new StubConnectionPoint(typeof(_IMonitoringEvents));
		private readonly StubDeviceCollection m_Devices;
		private readonly List<string> m_Connected = new List<string>();
		private readonly List<INativeListener> m_Listeners = new List<INativeListener>();
		private readonly _IMonitoringEvents_Event m_Events;

		public StubMonitoring(StubDeviceCollection devices)
		{
			m_Devices = devices;
			m_Events = StubConnectionPoint.CreateEventProvider<_IMonitoringEvents_Event>(this);
		}

		public void Connect(object pDevice)
		{
			Device[] devices = pDevice == Type.Missing ? m_Devices.m_Devices.ToArray()
				: pDevice is Device device ? new[] { device }
				: throw new ArgumentException("Not a device: " + pDevice, nameof(pDevice));
			foreach (Device each in devices.Where(each => !m_Connected.Contains(each.Name)))
			{
				m_Connected.Add(each.Name);
				RaiseConnection(each.Name, ConnectionState.DeviceConnected);
			}
		}

		public void Disconnect()
		{
			foreach (string name in m_Connected.ToArray())
			{
				RaiseConnection(name, ConnectionState.DeviceDisconnected);
				m_Connected.Remove(name);
			}
		}

		private void RaiseConnection(string name, ConnectionState state)
		{
			Deliver(typeof(_IMonitoringEvents).GetMethod(nameof(_IMonitoringEvents.OnConnection)), new object[] { DateTime.UtcNow, state, name });
		}

		public void AddNativeListener(INativeListener pListener) => m_Listeners.Add(pListener);

		public void RemoveNativeListener(INativeListener pListener) => m_Listeners.Remove(pListener);

		public void Replay(TextReader session)
		{
			int number = 0;
			for (string line = session.ReadLine(); line != null; line = session.ReadLine())
			{
				number++;
				string[] tokens = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (tokens.Length == 0)
				{
					continue;
				}
				MethodInfo method;
				object[] args;
				try
				{
					method = tokens.Length < 3 ? null : typeof(_IMonitoringEvents).GetMethod("On" + tokens[2]);
					ParameterInfo[] parameters = method?.GetParameters();
					if (parameters == null || parameters.Length != tokens.Length - 2)
					{
						throw new FormatException("expected \"time port event args...\" with the arguments of a known event");
					}
					args = new object[parameters.Length];
					args[0] = DateTime.Parse(tokens[0], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
					for (int i = 1; i < args.Length; i++)
					{
						args[i] = Parse(tokens[i + 2], parameters[i].ParameterType);
					}
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
				{
					throw new FormatException($"Session line {number}: {e.Message}", e);
				}
				if (m_Connected.Contains(tokens[1]))
				{
					Deliver(method, args);
				}
			}
		}

		private static object Parse(string token, Type type)
		{
			if (type == typeof(bool))
			{
				return token == "1" ? true : token == "0" ? false : throw new FormatException("flag is not 0 or 1: " + token);
			}
			if (type == typeof(Array))
			{
				return Convert.FromHexString(token);
			}
			if (type.IsEnum)
			{
				return Enum.IsDefined(type, token) ? Enum.Parse(type, token) : throw new FormatException($"no {type.Name} named {token}");
			}
			return Convert.ChangeType(token, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Calls the event on every advised sink, then the same method on every native listener,
		/// with the time as _FILETIME, flags and the connection state as int BOOLs and data pinned
		/// as pointer and size for the call.
		/// </summary>
		private void Deliver(MethodInfo method, object[] args)
		{
			foreach (object sink in m_Point.Sinks.ToArray())
			{
				method.Invoke(sink, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			var native = new List<object>();
			var pins = new List<GCHandle>();
			try
			{
				foreach (object arg in args)
				{
					switch (arg)
					{
						case DateTime time:
							long fileTime = time.ToFileTimeUtc();
							native.Add(new _FILETIME { dwLowDateTime = (uint)fileTime, dwHighDateTime = (uint)(fileTime >> 32) });
							break;
						case bool flag:
							native.Add(flag ? 1 : 0);
							break;
						case ConnectionState state:
							native.Add(state == ConnectionState.DeviceConnected ? 1 : 0);
							break;
						case byte[] data:
							pins.Add(GCHandle.Alloc(data, GCHandleType.Pinned));
							native.Add(pins[pins.Count - 1].AddrOfPinnedObject());
							native.Add((uint)data.Length);
							break;
						default:
							native.Add(arg);
							break;
					}
				}
				MethodInfo callback = typeof(INativeListener).GetMethod(method.Name);
				foreach (INativeListener listener in m_Listeners.ToArray())
				{
					callback.Invoke(listener, BindingFlags.DoNotWrapExceptions, null, native.ToArray(), null);
				}
			}
			finally
			{
				pins.ForEach(pin => pin.Free());
			}
		}

		public event _IMonitoringEvents_OnConnectionEventHandler OnConnection { add { m_Events.OnConnection += value; } remove { m_Events.OnConnection -= value; } }
		public event _IMonitoringEvents_OnOpenEventHandler OnOpen { add { m_Events.OnOpen += value; } remove { m_Events.OnOpen -= value; } }
		public event _IMonitoringEvents_OnCloseEventHandler OnClose { add { m_Events.OnClose += value; } remove { m_Events.OnClose -= value; } }
		public event _IMonitoringEvents_OnReadEventHandler OnRead { add { m_Events.OnRead += value; } remove { m_Events.OnRead -= value; } }
		public event _IMonitoringEvents_OnWriteEventHandler OnWrite { add { m_Events.OnWrite += value; } remove { m_Events.OnWrite -= value; } }
		public event _IMonitoringEvents_OnTransmitEventHandler OnTransmit { add { m_Events.OnTransmit += value; } remove { m_Events.OnTransmit -= value; } }
		public event _IMonitoringEvents_OnBaudRateEventHandler OnBaudRate { add { m_Events.OnBaudRate += value; } remove { m_Events.OnBaudRate -= value; } }
		public event _IMonitoringEvents_OnSerialCharsEventHandler OnSerialChars { add { m_Events.OnSerialChars += value; } remove { m_Events.OnSerialChars -= value; } }
		public event _IMonitoringEvents_OnCommStatusEventHandler OnCommStatus { add { m_Events.OnCommStatus += value; } remove { m_Events.OnCommStatus -= value; } }
		public event _IMonitoringEvents_OnDTRRTSEventHandler OnDTRRTS { add { m_Events.OnDTRRTS += value; } remove { m_Events.OnDTRRTS -= value; } }
		public event _IMonitoringEvents_OnHandflowEventHandler OnHandflow { add { m_Events.OnHandflow += value; } remove { m_Events.OnHandflow -= value; } }
		public event _IMonitoringEvents_OnLineControlEventHandler OnLineControl { add { m_Events.OnLineControl += value; } remove { m_Events.OnLineControl -= value; } }
		public event _IMonitoringEvents_OnStatsEventHandler OnStats { add { m_Events.OnStats += value; } remove { m_Events.OnStats -= value; } }
		public event _IMonitoringEvents_OnTimeoutsEventHandler OnTimeouts { add { m_Events.OnTimeouts += value; } remove { m_Events.OnTimeouts -= value; } }
		public event _IMonitoringEvents_OnWaitMaskEventHandler OnWaitMask { add { m_Events.OnWaitMask += value; } remove { m_Events.OnWaitMask -= value; } }
		public event _IMonitoringEvents_OnPurgeEventHandler OnPurge { add { m_Events.OnPurge += value; } remove { m_Events.OnPurge -= value; } }
		public event _IMonitoringEvents_OnSetQueueSizeEventHandler OnSetQueueSize { add { m_Events.OnSetQueueSize += value; } remove { m_Events.OnSetQueueSize -= value; } }
		public event _IMonitoringEvents_OnSetBreakEventHandler OnSetBreak { add { m_Events.OnSetBreak += value; } remove { m_Events.OnSetBreak -= value; } }
		public event _IMonitoringEvents_OnDTREventHandler OnDTR { add { m_Events.OnDTR += value; } remove { m_Events.OnDTR -= value; } }
		public event _IMonitoringEvents_OnResetEventHandler OnReset { add { m_Events.OnReset += value; } remove { m_Events.OnReset -= value; } }
		public event _IMonitoringEvents_OnRTSEventHandler OnRTS { add { m_Events.OnRTS += value; } remove { m_Events.OnRTS -= value; } }
		public event _IMonitoringEvents_OnXOFFEventHandler OnXOFF { add { m_Events.OnXOFF += value; } remove { m_Events.OnXOFF -= value; } }
		public event _IMonitoringEvents_OnXONEventHandler OnXON { add { m_Events.OnXON += value; } remove { m_Events.OnXON -= value; } }
		public event _IMonitoringEvents_OnWaitOnMaskEventHandler OnWaitOnMask { add { m_Events.OnWaitOnMask += value; } remove { m_Events.OnWaitOnMask -= value; } }
		public event _IMonitoringEvents_OnGetModemStatusEventHandler OnGetModemStatus { add { m_Events.OnGetModemStatus += value; } remove { m_Events.OnGetModemStatus -= value; } }
		public event _IMonitoringEvents_OnGetPropertiesEventHandler OnGetProperties { add { m_Events.OnGetProperties += value; } remove { m_Events.OnGetProperties -= value; } }
		public event _IMonitoringEvents_OnClearStatsEventHandler OnClearStats { add { m_Events.OnClearStats += value; } remove { m_Events.OnClearStats -= value; } }

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = m_Point.Find(riid);

		/// <summary>
		/// EnumConnectionPoints throws NotImplementedException in this stub, where a COM connection
		/// point container returns an enumerator over its connection points.
		/// </summary>
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
	}
}
