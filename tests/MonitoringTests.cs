/*
 * Checks StubMonitoring through the Monitoring interface: connecting devices, turning replayed
 * session lines into events for connected ports only, removing handlers and native listeners, and
 * rejecting malformed lines. xUnit builds the class anew for each test, so every test starts with
 * COM1 and COM3 in the serial monitor, a fresh monitor and an OnConnection handler that writes
 * "name state" into m_Calls. Connection events therefore come first in m_Calls, and several
 * expected lists include them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace melvaTra
{
	public class MonitoringTests
	{
		/// <summary>
		/// Session-line form of s_Time; Replay reads it as UTC, so the "O" format gives it back
		/// with seven fraction digits and a Z, as the read test expects.
		/// </summary>
		private const string Time = "2026-12-24T09:00:00.000Z";
		private static readonly DateTime s_Time = new DateTime(2026, 12, 24, 9, 0, 0, DateTimeKind.Utc);
		private readonly SerialMonitor m_SerialMonitor;
		private readonly Monitoring m_Monitoring;
		private readonly List<string> m_Calls = new List<string>();
		/// <summary>
		/// Kept in a field because -= removes only the same delegate; the unadvise test takes this
		/// one off last.
		/// </summary>
		private readonly _IMonitoringEvents_OnConnectionEventHandler m_OnConnection;

		public MonitoringTests()
		{
			var component = new StubSerialMonitor();
			component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
			component.AddDevice("COM3", DeviceType.DEVICETYPE_MODEM);
			m_SerialMonitor = component;
			m_Monitoring = m_SerialMonitor.CreateMonitor();
			m_OnConnection = (time, state, name) => m_Calls.Add($"{name} {state}");
			m_Monitoring.OnConnection += m_OnConnection;
		}

		private void Replay(string session) => ((StubMonitoring)m_Monitoring).Replay(new StringReader(session));

		[Fact]
		public void ConnectsOneDeviceAndDisconnects()
		{
			m_Monitoring.Connect(m_SerialMonitor.Devices["COM3"]);
			m_Monitoring.Disconnect();

			Assert.Equal(new[] { "COM3 DeviceConnected", "COM3 DeviceDisconnected" }, m_Calls);
		}

		[Fact]
		public void ConnectsEveryDeviceWithTheArgumentLeftOutAndRefusesWhatIsNoDevice()
		{
			// With the argument left out the stub connects every device in collection order, COM1
			// then COM3.
			m_Monitoring.Connect();
			// A name string is not a Device; the stub throws before connecting anything, so no
			// third entry appears.
			Assert.Throws<ArgumentException>(() => m_Monitoring.Connect("COM1"));

			Assert.Equal(new[] { "COM1 DeviceConnected", "COM3 DeviceConnected" }, m_Calls);
		}

		[Fact]
		public void ReceivesTheTrafficOfTheConnectedPortAsEvents()
		{
			m_Monitoring.OnRead += (time, data) => m_Calls.Add($"{time:O} read {Convert.ToHexString((byte[])data)}");
			m_Monitoring.Connect(m_SerialMonitor.Devices["COM1"]);
			// The COM3 line is parsed but dropped, as only COM1 is connected.
			Replay($"{Time} COM1 Read 0D0A4F4B\n{Time} COM3 Read 41\n");

			Assert.Equal(new[] { "COM1 DeviceConnected", "2026-12-24T09:00:00.0000000Z read 0D0A4F4B" }, m_Calls);
		}

		[Fact]
		public void DeliversEnumsFlagsAndNumbersAsTheSessionLineGivesThem()
		{
			m_Monitoring.OnLineControl += (time, wordLength, stopBits, parity, get) => m_Calls.Add($"{wordLength} {stopBits} {parity} {get}");
			m_Monitoring.Connect();
			// 7 becomes a number, the two names enum values, and 1 the flag true.
			Replay($"{Time} COM3 LineControl 7 HHD_STOP_BITS_2 HHD_EVEN_PARITY 1");

			Assert.Equal("7 HHD_STOP_BITS_2 HHD_EVEN_PARITY True", m_Calls[^1]);
		}

		[Fact]
		public void StopsARemovedHandlerAndUnadvisesWhenNoEventHasOne()
		{
			_IMonitoringEvents_OnWriteEventHandler write = (time, data) => m_Calls.Add("write");
			m_Monitoring.OnWrite += write;
			m_Monitoring.Connect();
			// Removed after Connect and before the replay, so the write line reaches no handler;
			// the sink stays advised for the connection handler until that is removed below.
			m_Monitoring.OnWrite -= write;
			Replay($"{Time} COM1 Write 41");

			Assert.DoesNotContain("write", m_Calls);
			Assert.Equal(1, SerialMonitorTests.AdvisedSinks<_IMonitoringEvents>(m_Monitoring));
			m_Monitoring.OnConnection -= m_OnConnection;
			Assert.Equal(0, SerialMonitorTests.AdvisedSinks<_IMonitoringEvents>(m_Monitoring));
		}

		/// <summary>
		/// Each line fails a different check: the time does not parse, no event has that name,
		/// BaudRate gets one argument too few, 2 is no flag, the purge name is not defined, and 4G
		/// is not hex.
		/// </summary>
		[Theory]
		[InlineData("yesterday COM1 Read 41")]
		[InlineData(Time + " COM1 Frobnicate 1")]
		[InlineData(Time + " COM1 BaudRate 9600")]
		[InlineData(Time + " COM1 BaudRate 9600 2")]
		[InlineData(Time + " COM1 Purge HHD_NO_SUCH_PURGE")]
		[InlineData(Time + " COM1 Read 4G")]
		public void RefusesAMalformedLineNamingItsNumber(string line)
		{
			var error = Assert.Throws<FormatException>(() => Replay($"{Time} COM1 Close\n\n{line}"));
			Assert.Contains("line 3", error.Message);
		}

		[Fact]
		public void ReceivesTheTrafficNativelyUntilTheListenerIsRemoved()
		{
			var listener = new Listener();
			m_Monitoring.AddNativeListener(listener);
			m_Monitoring.Connect(m_SerialMonitor.Devices["COM1"]);
			// The listener records COM1 1 from Connect, then the read as pointer and size, then
			// the DTRRTS flags as 1 and 0.
			Replay($"{Time} COM1 Read 0D0A\n{Time} COM1 DTRRTS 1 0");
			m_Monitoring.RemoveNativeListener(listener);
			// After RemoveNativeListener this read reaches no listener, so the record stays at
			// three entries.
			Replay($"{Time} COM1 Read 41");

			Assert.Equal(new[] { "COM1 1", $"{s_Time:O} 0D0A", "1 0" }, listener.Calls);
		}

		/// <summary>
		/// The caller's own native listener: records what it is handed.
		/// </summary>
		private sealed class Listener : INativeListener
		{
			public readonly List<string> Calls = new List<string>();

			public uint GetCaps() => 0;
			public void ProcessRAWBuffer(IntPtr pData, uint Size) { }
			/// <summary>
			/// bConnected is 1 for a connection and 0 for a disconnection, as the stub maps the
			/// state.
			/// </summary>
			public void OnConnection(ref _FILETIME fTime, int bConnected, string DeviceName) => Calls.Add($"{DeviceName} {bConnected}");
			public void OnOpen(ref _FILETIME fTime, string ProcessName, uint ProcessId) { }
			public void OnClose(ref _FILETIME fTime) { }
			public void OnRead(ref _FILETIME fTime, IntPtr pData, uint Size)
			{
				// Copied during the call because the stub unpins the data once delivery returns.
				var data = new byte[Size];
				Marshal.Copy(pData, data, 0, data.Length);
				// Rejoins the two 32-bit halves the stub split the file time into, giving back the
				// UTC time.
				var time = DateTime.FromFileTimeUtc(((long)fTime.dwHighDateTime << 32) | fTime.dwLowDateTime);
				Calls.Add($"{time:O} {Convert.ToHexString(data)}");
			}
			public void OnWrite(ref _FILETIME fTime, IntPtr pData, uint Size) { }
			public void OnTransmit(ref _FILETIME fTime, IntPtr pData, uint Size) { }
			public void OnBaudRate(ref _FILETIME fTime, uint BaudRate, int bGet) { }
			public void OnSerialChars(ref _FILETIME fTime, byte Eof, byte Error, byte Break, byte Event, byte Xon, byte Xoff, int bGet) { }
			public void OnCommStatus(ref _FILETIME fTime, uint Errors, uint HoldReasons, uint AmountInInQueue, uint AmountInOutQueue, int EofReceived, int WaitForImmediate) { }
			public void OnDTRRTS(ref _FILETIME fTime, int DTR, int RTS) => Calls.Add($"{DTR} {RTS}");
			public void OnHandflow(ref _FILETIME fTime, uint ControlHandShake, uint FlowReplace, uint XonLimit, uint XoffLimit, int bGet) { }
			public void OnLineControl(ref _FILETIME fTime, uint WordLength, STOPBITS STOPBITS, PARITY PARITY, int bGet) { }
			public void OnStats(ref _FILETIME fTime, uint ReceivedCount, uint TransmittedCount, uint FrameErrorCount, uint SerialOverrunErrorCount, uint BufferOverrunErrorCount, uint ParityErrorCount) { }
			public void OnTimeouts(ref _FILETIME fTime, uint ReadIntervalTimeout, uint ReadTotalTimeoutMultiplier, uint ReadTotalTimeoutConstant, uint WriteTotalTimeoutMultiplier, uint WriteTotalTimeoutConstant, int bGet) { }
			public void OnWaitMask(ref _FILETIME fTime, EVENTS WaitMask, int bGet) { }
			public void OnPurge(ref _FILETIME fTime, PURGE PURGE) { }
			public void OnSetQueueSize(ref _FILETIME fTime, uint InSize, uint OutSize) { }
			public void OnSetBreak(ref _FILETIME fTime, int bOn) { }
			public void OnDTR(ref _FILETIME fTime, int bSet) { }
			public void OnReset(ref _FILETIME fTime) { }
			public void OnRTS(ref _FILETIME fTime, int bOn) { }
			public void OnXOFF(ref _FILETIME fTime) { }
			public void OnXON(ref _FILETIME fTime) { }
			public void OnWaitOnMask(ref _FILETIME fTime, EVENTS WaitMask) { }
			public void OnGetModemStatus(ref _FILETIME fTime, MODEMSTATUS MODEMSTATUS) { }
			public void OnGetProperties(ref _FILETIME fTime, ushort PacketLength, ushort PacketVersion, uint MaxTxQueue, uint MaxRxQueue, uint CurrentTxQueue, uint CurrentRxQueue, BAUDRATES MaxBaudRate, PROVIDERTYPE PROVIDERTYPE, PROVIDERCAPS PROVIDERCAPS, PROVIDERSETTABLE ProviderSettableParams, BAUDRATES SettableBaudRates, DATABITS_ST SettableData, STOPPARITY_ST SettableStopParity) { }
			public void OnClearStats(ref _FILETIME fTime) { }
		}
	}
}
