/*
 * Declares a dispatch-only COM event interface imported from a type library. It has 27 callbacks
 * with DispIds 1 to 27, and each takes a DateTime first, then values specific to that event.
 * Because the interface is IDispatch-only, callers reach each method by its DispId rather than by
 * its position, so the DispId values must match the event source; declaration order does not
 * matter. The delegate types declared alongside repeat these signatures one per event, so a
 * parameter change here must be made in the matching delegate too.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// The Guid must equal the interface ID the event source uses; with a different Guid the
	/// interface no longer matches that source.
	/// </summary>
	[Guid("949BAD0C-A201-4AA1-A0CF-CF9160FA3C6E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _IMonitoringEvents
	{
		/// <summary>
		/// InternalCall marks a method with no managed body, and the runtime routes each call
		/// through COM. The DateTime that opens every method crosses COM as an OLE Automation DATE,
		/// so it carries no time zone. Name is a BSTR and may arrive as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnConnection([In] DateTime time, [In] ConnectionState cs, [In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// ProcessId is an unsigned 32-bit value; keep it as uint, because values above
		/// int.MaxValue are valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnOpen([In] DateTime time, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] uint ProcessId);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnClose([In] DateTime time);

		/// <summary>
		/// The payload arrives as System.Array with no fixed element type or rank, so check both
		/// before casting; the same holds for OnWrite and OnTransmit.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRead([In] DateTime time, [In] Array array);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnWrite([In] DateTime time, [In] Array array);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OnTransmit([In] DateTime time, [In] Array array);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void OnBaudRate([In] DateTime time, [In] uint BaudRate, [In] bool bGet);

		/// <summary>
		/// Each of the six character settings is a single byte, so only values 0 to 255 can be
		/// reported.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSerialChars([In] DateTime time, [In] byte Eof, [In] byte Error, [In] byte Break, [In] byte Event, [In] byte Xon, [In] byte Xoff, [In] bool bGet);

		/// <summary>
		/// Errors and HoldReasons are raw uint values rather than enums, so any bit interpretation
		/// lives in the handler.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCommStatus([In] DateTime time, [In] uint Errors, [In] uint HoldReasons, [In] uint AmountInInQueue, [In] uint AmountInOutQueue, [In] bool EofReceived, [In] bool WaitForImmediate);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void OnDTRRTS([In] DateTime time, [In] bool DTR, [In] bool RTS);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void OnHandflow([In] DateTime time, [In] uint ControlHandShake, [In] uint FlowReplace, [In] uint XonLimit, [In] uint XoffLimit, [In] bool bGet);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnLineControl([In] DateTime time, [In] uint WordLength, [In] STOPBITS STOPBITS, [In] PARITY PARITY, [In] bool bGet);

		/// <summary>
		/// The six counters are uint and each can reach 4294967295, so a sum across them can exceed
		/// uint range; add them as ulong.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void OnStats([In] DateTime time, [In] uint ReceivedCount, [In] uint TransmittedCount, [In] uint FrameErrorCount, [In] uint SerialOverrunErrorCount, [In] uint BufferOverrunErrorCount, [In] uint ParityErrorCount);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnTimeouts([In] DateTime time, [In] uint ReadIntervalTimeout, [In] uint ReadTotalTimeoutMultiplier, [In] uint ReadTotalTimeoutConstant, [In] uint WriteTotalTimeoutMultiplier, [In] uint WriteTotalTimeoutConstant, [In] bool bGet);

		/// <summary>
		/// Enum parameters such as EVENTS arrive as their underlying integers, so a value with no
		/// named member can still be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void OnWaitMask([In] DateTime time, [In] EVENTS WaitMask, [In] bool bGet);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPurge([In] DateTime time, [In] PURGE PURGE);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSetQueueSize([In] DateTime time, [In] uint InSize, [In] uint OutSize);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSetBreak([In] DateTime time, [In] bool bOn);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnDTR([In] DateTime time, [In] bool bSet);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnReset([In] DateTime time);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void OnRTS([In] DateTime time, [In] bool bOn);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnXOFF([In] DateTime time);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void OnXON([In] DateTime time);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void OnWaitOnMask([In] DateTime time, [In] EVENTS WaitMask);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void OnGetModemStatus([In] DateTime time, [In] MODEMSTATUS MODEMSTATUS);

		/// <summary>
		/// This is the only method with ushort parameters, so PacketLength and PacketVersion range
		/// from 0 to 65535. Dispatch passes all 14 arguments by position, so their order and types
		/// must match the source exactly.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnGetProperties([In] DateTime time, [In] ushort PacketLength, [In] ushort PacketVersion, [In] uint MaxTxQueue, [In] uint MaxRxQueue, [In] uint CurrentTxQueue, [In] uint CurrentRxQueue, [In] BAUDRATES MaxBaudRate, [In] PROVIDERTYPE PROVIDERTYPE, [In] PROVIDERCAPS PROVIDERCAPS, [In] PROVIDERSETTABLE ProviderSettableParams, [In] BAUDRATES SettableBaudRates, [In] DATABITS_ST SettableData, [In] STOPPARITY_ST SettableStopParity);

		/// <summary>
		/// Like OnClose, OnReset, OnXOFF and OnXON, this callback carries only the timestamp.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnClearStats([In] DateTime time);
	}
}
