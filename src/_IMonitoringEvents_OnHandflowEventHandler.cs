/*
 * Delegate for OnHandflow: a timestamp, four unsigned settings passed as raw values, then the bGet
 * flag.
 */
using System;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[ComVisible(false)]
	public delegate void _IMonitoringEvents_OnHandflowEventHandler([In] DateTime time, [In] uint ControlHandShake, [In] uint FlowReplace, [In] uint XonLimit, [In] uint XoffLimit, [In] bool bGet);
}
