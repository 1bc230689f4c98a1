/*
 * Delegate for OnSerialChars: six single-byte settings, each from 0 to 255, then the bGet flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnSerialCharsEventHandler([In] DateTime time, [In] byte Eof, [In] byte Error, [In] byte Break, [In] byte Event, [In] byte Xon, [In] byte Xoff, [In] bool bGet);
}
