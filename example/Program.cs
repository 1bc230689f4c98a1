// Lists the devices, tries activation, then monitors one port while the stand-in for the native
// component (stubs/) replays the session file given as the first argument.
using System;
using System.IO;
using System.Runtime.InteropServices;
using melvaTra;

// Without a session file there is nothing to replay, so the program prints its usage and exits
// with code 1.
if (args.Length < 1)
{
	Console.Error.WriteLine("usage: melvaTra.Example <session file> [activation code]");
	return 1;
}

var component = new StubSerialMonitor();
// AddDevice belongs only to the stub class, so the object is kept under both types.
SerialMonitor serialMonitor = component;
// Subscribed before the devices are added, so each AddDevice prints once: 1 now, then 2 now.
serialMonitor.OnChange += () => Console.WriteLine($"Devices changed: {serialMonitor.Devices.Count} now");
component.AddDevice("COM1", DeviceType.DEVICETYPE_PORT);
component.AddDevice("COM3", DeviceType.DEVICETYPE_MODEM);
foreach (Device device in serialMonitor.Devices)
{
	Console.WriteLine($"Device {device.Name}: {device.Type}");
}

try
{
	// The stub refuses every code with a COMException, so with it the catch below always runs.
	serialMonitor.SetActivationCode(args.Length > 1 ? args[1] : "0000-0000-0000");
}
catch (COMException e)
{
	Console.WriteLine($"Activation refused: {e.Message}");
}

Monitoring monitoring = serialMonitor.CreateMonitor();
monitoring.OnConnection += (time, state, name) => Console.WriteLine($"{time:O} {name} {state}");
monitoring.OnOpen += (time, name, processId) => Console.WriteLine($"{time:O} open by {name} ({processId})");
monitoring.OnRead += (time, data) => Console.WriteLine($"{time:O} read {Convert.ToHexString((byte[])data)}");
monitoring.OnWrite += (time, data) => Console.WriteLine($"{time:O} write {Convert.ToHexString((byte[])data)}");
monitoring.OnBaudRate += (time, baudRate, get) => Console.WriteLine($"{time:O} baud rate {(get ? "read" : "set")}: {baudRate}");
monitoring.OnClose += time => Console.WriteLine($"{time:O} close");

// Only COM1 is connected, so session lines for COM3 or any other port are parsed but not
// delivered.
monitoring.Connect(serialMonitor.Devices["COM1"]);
using (TextReader session = File.OpenText(args[0]))
{
	((StubMonitoring)monitoring).Replay(session);
}
monitoring.Disconnect();
return 0;
