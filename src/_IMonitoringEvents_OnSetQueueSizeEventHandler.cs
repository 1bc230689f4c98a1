/*
 * Delegate for OnSetQueueSize, passing the two unsigned sizes InSize and OutSize.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnSetQueueSizeEventHandler([In] DateTime time, [In] uint InSize, [In] uint OutSize);
}
