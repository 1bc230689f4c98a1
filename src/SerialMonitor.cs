using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// Coclass interface of SerialMonitorClass, with the members of ISerialMonitor and the OnChange
	/// event of _ISerialMonitorEvents.
	/// </summary>
	[Guid("CDF12FFB-DAD6-41F0-8754-AB783EE65930")]
	[CoClass(typeof(SerialMonitorClass))]
	[ComImport]
	public interface SerialMonitor : ISerialMonitor, _ISerialMonitorEvents_Event
	{
	}
}
