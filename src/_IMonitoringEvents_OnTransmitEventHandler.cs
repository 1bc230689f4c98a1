using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// Delegate for OnTransmit; its signature must match DispId 6.
	/// </summary>
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public delegate void _IMonitoringEvents_OnTransmitEventHandler([In] DateTime time, [In] Array array);
}
