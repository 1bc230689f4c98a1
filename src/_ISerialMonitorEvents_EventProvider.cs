namespace melvaTra
{
	/// <summary>
	/// Event provider named by the ComEventInterface attribute of _ISerialMonitorEvents_Event; filled in by the next issue.
	/// </summary>
	internal sealed class _ISerialMonitorEvents_EventProvider : _ISerialMonitorEvents_Event
	{
		public _ISerialMonitorEvents_EventProvider(object pointContainer)
		{
		}

		public event _ISerialMonitorEvents_OnChangeEventHandler OnChange { add { } remove { } }
	}
}
