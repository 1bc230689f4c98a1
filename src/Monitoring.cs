using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// Coclass interface of MonitoringClass: what ISerialMonitor.CreateMonitor hands out, with the
	/// methods of IMonitoring and the events of _IMonitoringEvents.
	/// </summary>
	[Guid("F8AE4C3C-6A77-4918-AAA6-DAD1785C8EBC")]
	[CoClass(typeof(MonitoringClass))]
	[ComImport]
	public interface Monitoring : IMonitoring, _IMonitoringEvents_Event
	{
	}
}
