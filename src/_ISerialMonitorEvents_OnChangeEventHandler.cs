/*
 * Delegate for OnChange; it takes no arguments, so handlers learn only that the event fired.
 */
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _ISerialMonitorEvents_OnChangeEventHandler();
}
