using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// Managed event view of _ISerialMonitorEvents; the runtime hands += and -= to the provider.
	/// </summary>
	[ComEventInterface(typeof(_ISerialMonitorEvents), typeof(_ISerialMonitorEvents_EventProvider))]
	[ComVisible(false)]
	public interface _ISerialMonitorEvents_Event
	{
		event _ISerialMonitorEvents_OnChangeEventHandler OnChange;
	}
}
