/*
 * Declares the managed side of a COM serial-port monitoring component. The enums carry serial
 * settings and bit-flag sets, and the interfaces describe the component's calls. Two creatable
 * wrapper classes bind to the component's objects, and a sink class forwards one change
 * notification to a delegate. ISerialMonitor exposes the device collection and hands out
 * Monitoring objects through CreateMonitor. An IMonitoring object takes a device in Connect and
 * INativeListener objects through AddNativeListener and RemoveNativeListener. The component calls
 * a listener's methods with a FILETIME timestamp and the details of the serial operation.
 */
namespace melvaTra
{
    /// <summary>
    /// Receives _ISerialMonitorEvents calls and forwards OnChange to one delegate.
    /// ClassInterfaceType.None means COM sees only the interfaces it implements, with no generated
    /// class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISerialMonitorEvents_SinkHelper : melvaTra._ISerialMonitorEvents
    {
        /// <summary>
        /// Holds a single handler, not a list. Assigning it replaces any handler already stored,
        /// and null turns forwarding off.
        /// </summary>
        public melvaTra._ISerialMonitorEvents_OnChangeEventHandler m_OnChangeDelegate;
        /// <summary>
        /// Set to 0 by the constructor. It is public, so code outside this class can store a value
        /// here and read it back.
        /// </summary>
        public int m_dwCookie;
        public void OnChange()
        {
            // With no handler attached, a change notification is dropped instead of throwing a
            // NullReferenceException.
            if (m_OnChangeDelegate != null) {
                m_OnChangeDelegate();
            }
        }
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. It starts
        /// with no handler and a cookie of 0.
        /// </summary>
        internal _ISerialMonitorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnChangeDelegate = null;
        }
    }
    /// <summary>
    /// Each member is a distinct power of two, so several rates fit in one value. For example, 9600
    /// | 19200 is 2048 + 8192 = 10240. Test a rate with a bitwise AND, not with equality.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("29E4619E-28D1-4341-B672-29DA7997D7B9")]
    public enum BAUDRATES
    {
        HHD_BAUD_075 = 1,
        HHD_BAUD_110 = 2,
        HHD_BAUD_134_5 = 4,
        HHD_BAUD_150 = 8,
        HHD_BAUD_300 = 16,
        HHD_BAUD_600 = 32,
        HHD_BAUD_1200 = 64,
        HHD_BAUD_1800 = 128,
        HHD_BAUD_2400 = 256,
        HHD_BAUD_4800 = 512,
        HHD_BAUD_7200 = 1024,
        HHD_BAUD_9600 = 2048,
        HHD_BAUD_14400 = 4096,
        HHD_BAUD_19200 = 8192,
        HHD_BAUD_38400 = 16384,
        HHD_BAUD_56K = 32768,
        HHD_BAUD_128K = 65536,
        /// <summary>
        /// Bit position does not follow speed: 115200 uses 131072, while 57600 uses 262144.
        /// Comparing these values numerically does not rank the rates.
        /// </summary>
        HHD_BAUD_115200 = 131072,
        HHD_BAUD_57600 = 262144,
        HHD_BAUD_USER = 268435456,
    }

    /// <summary>
    /// A plain two-state value rather than a flag set.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("275A4A2E-2B28-4E23-A4BF-75B47C781B9C")]
    public enum ConnectionState
    {
        DeviceDisconnected = 0,
        DeviceConnected = 1,
    }

    /// <summary>
    /// A flag set, one bit per data-bit option. OnGetProperties reports it as SettableData, where
    /// several bits can be set at once.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B3F91CD9-8302-4DF7-82A9-32ED0217CF2F")]
    public enum DATABITS_ST
    {
        HHD_DATABITS_5 = 1,
        HHD_DATABITS_6 = 2,
        HHD_DATABITS_7 = 4,
        HHD_DATABITS_8 = 8,
        HHD_DATABITS_16 = 16,
        HHD_DATABITS_16X = 32,
    }

    /// <summary>
    /// Small sequential codes. DEVICETYPE_BOTH equals DEVICETYPE_PORT | DEVICETYPE_MODEM
    /// numerically (1 | 2 = 3).
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("26F1F3B4-5DE8-4AF7-AAAF-0CA48A726C46")]
    public enum DeviceType
    {
        DEVICETYPE_UNKNOWN = 0,
        DEVICETYPE_PORT = 1,
        DEVICETYPE_MODEM = 2,
        DEVICETYPE_BOTH = 3,
    }

    /// <summary>
    /// A flag set used as the WaitMask of OnWaitMask and OnWaitOnMask. For example, RXCHAR | CTS is
    /// 1 + 8 = 9.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DAFC541C-C610-4DC5-A2CE-BDBE8332E8FE")]
    public enum EVENTS
    {
        HHD_SERIAL_EV_RXCHAR = 1,
        HHD_SERIAL_EV_RXFLAG = 2,
        HHD_SERIAL_EV_TXEMPTY = 4,
        HHD_SERIAL_EV_CTS = 8,
        HHD_SERIAL_EV_DSR = 16,
        HHD_SERIAL_EV_RLSD = 32,
        HHD_SERIAL_EV_BREAK = 64,
        HHD_SERIAL_EV_ERR = 128,
        HHD_SERIAL_EV_RING = 256,
        HHD_SERIAL_EV_PERR = 512,
        HHD_SERIAL_EV_RX80FULL = 1024,
        HHD_SERIAL_EV_EVENT1 = 2048,
        HHD_SERIAL_EV_EVENT2 = 4096,
    }

    /// <summary>
    /// A dual interface, so callers can bind through the vtable or through IDispatch. It derives
    /// from IEnumerable, so foreach works over the devices.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("F8FF3B41-0C77-4352-9287-3A5D06147D59")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDeviceCollection : System.Collections.IEnumerable
    {

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler turns the
        /// component's enumerator into an IEnumerator, which is what lets foreach run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes this the default member. The index is marshaled as a VARIANT, so the
        /// accepted index types are decided by the component, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        melvaTra.Device this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only count, exposed under DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }

    /// <summary>
    /// Dual interface through which one monitoring session is driven. The DispIds 1, 4, 5 and 6
    /// must match the component's dispatch ids for late-bound calls to work.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("F8AE4C3C-6A77-4918-AAA6-DAD1785C8EBC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMonitoring
    {

        /// <summary>
        /// The device travels as a VARIANT and is marked optional, so COM callers may leave it out.
        /// What an omitted device means is decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDevice);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Disconnect();
        
        /// <summary>
        /// Registers a listener object that the component calls back through INativeListener.
        /// RemoveNativeListener takes the same reference to undo it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void AddNativeListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] melvaTra.INativeListener pListener);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void RemoveNativeListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] melvaTra.INativeListener pListener);
    }

    /// <summary>
    /// An IUnknown-only interface, so the component calls it by vtable slot. The order of the
    /// methods below fixes those slots: reordering, inserting or removing a method makes native
    /// calls land on the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D434F4E7-2F38-4462-AD89-07C738BB5031")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface INativeListener
    {

        /// <summary>
        /// PreserveSig passes the return value straight through as a uint. Nothing is translated
        /// from an HRESULT, and an exception here is not turned into a failure code.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint GetCaps();
        
        /// <summary>
        /// Gets a raw pointer and a byte count. A managed implementation can copy the bytes with
        /// Marshal.Copy(pData, buffer, 0, (int)Size). A Size above int.MaxValue overflows that
        /// cast.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ProcessRAWBuffer(System.IntPtr pData, uint Size);
        
        /// <summary>
        /// This and the methods after it have no PreserveSig, so natively they return an HRESULT.
        /// An exception thrown in a managed implementation reaches the caller as a failure code.
        /// bConnected is an int, so test it with != 0.
        /// </summary>
        void OnConnection(ref melvaTra._FILETIME fTime, int bConnected, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string DeviceName);
        
        void OnOpen(ref melvaTra._FILETIME fTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string ProcessName, uint ProcessId);
        
        void OnClose(ref melvaTra._FILETIME fTime);
        
        /// <summary>
        /// pData and Size work as in ProcessRAWBuffer. fTime is passed by reference as an 8-byte
        /// _FILETIME.
        /// </summary>
        void OnRead(ref melvaTra._FILETIME fTime, System.IntPtr pData, uint Size);
        
        void OnWrite(ref melvaTra._FILETIME fTime, System.IntPtr pData, uint Size);
        
        void OnTransmit(ref melvaTra._FILETIME fTime, System.IntPtr pData, uint Size);
        
        /// <summary>
        /// BaudRate is a plain uint, not a BAUDRATES flag. bGet is an int, so test it with != 0
        /// rather than == 1.
        /// </summary>
        void OnBaudRate(ref melvaTra._FILETIME fTime, uint BaudRate, int bGet);
        
        void OnSerialChars(ref melvaTra._FILETIME fTime, byte Eof, byte Error, byte Break, byte Event, byte Xon, byte Xoff, int bGet);
        
        void OnCommStatus(ref melvaTra._FILETIME fTime, uint Errors, uint HoldReasons, uint AmountInInQueue, uint AmountInOutQueue, int EofReceived, int WaitForImmediate);
        
        void OnDTRRTS(ref melvaTra._FILETIME fTime, int DTR, int RTS);
        
        void OnHandflow(ref melvaTra._FILETIME fTime, uint ControlHandShake, uint FlowReplace, uint XonLimit, uint XoffLimit, int bGet);
        
        /// <summary>
        /// STOPBITS and PARITY are sequential codes, so compare them by equality. WordLength is a
        /// plain count.
        /// </summary>
        void OnLineControl(ref melvaTra._FILETIME fTime, uint WordLength, melvaTra.STOPBITS STOPBITS, melvaTra.PARITY PARITY, int bGet);
        
        void OnStats(ref melvaTra._FILETIME fTime, uint ReceivedCount, uint TransmittedCount, uint FrameErrorCount, uint SerialOverrunErrorCount, uint BufferOverrunErrorCount, uint ParityErrorCount);
        
        void OnTimeouts(ref melvaTra._FILETIME fTime, uint ReadIntervalTimeout, uint ReadTotalTimeoutMultiplier, uint ReadTotalTimeoutConstant, uint WriteTotalTimeoutMultiplier, uint WriteTotalTimeoutConstant, int bGet);
        
        /// <summary>
        /// WaitMask may combine several EVENTS bits, so test each bit separately.
        /// </summary>
        void OnWaitMask(ref melvaTra._FILETIME fTime, melvaTra.EVENTS WaitMask, int bGet);
        
        void OnPurge(ref melvaTra._FILETIME fTime, melvaTra.PURGE PURGE);
        
        void OnSetQueueSize(ref melvaTra._FILETIME fTime, uint InSize, uint OutSize);
        
        void OnSetBreak(ref melvaTra._FILETIME fTime, int bOn);
        
        void OnDTR(ref melvaTra._FILETIME fTime, int bSet);
        
        void OnReset(ref melvaTra._FILETIME fTime);
        
        void OnRTS(ref melvaTra._FILETIME fTime, int bOn);
        
        void OnXOFF(ref melvaTra._FILETIME fTime);
        
        void OnXON(ref melvaTra._FILETIME fTime);
        
        void OnWaitOnMask(ref melvaTra._FILETIME fTime, melvaTra.EVENTS WaitMask);
        
        void OnGetModemStatus(ref melvaTra._FILETIME fTime, melvaTra.MODEMSTATUS MODEMSTATUS);
        
        /// <summary>
        /// Several flag sets arrive together. MaxBaudRate and SettableBaudRates use the same
        /// BAUDRATES bits, and SettableStopParity mixes stop-bit and parity bits in one value.
        /// </summary>
        void OnGetProperties(ref melvaTra._FILETIME fTime, ushort PacketLength, ushort PacketVersion, uint MaxTxQueue, uint MaxRxQueue, uint CurrentTxQueue, uint CurrentRxQueue, melvaTra.BAUDRATES MaxBaudRate, melvaTra.PROVIDERTYPE PROVIDERTYPE, melvaTra.PROVIDERCAPS PROVIDERCAPS, melvaTra.PROVIDERSETTABLE ProviderSettableParams, melvaTra.BAUDRATES SettableBaudRates, melvaTra.DATABITS_ST SettableData, melvaTra.STOPPARITY_ST SettableStopParity);
                
        void OnClearStats(ref melvaTra._FILETIME fTime);
    }

    /// <summary>
    /// Dual interface on the top-level component object. It is the entry point for device listing
    /// and for creating monitors.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("CDF12FFB-DAD6-41F0-8754-AB783EE65930")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISerialMonitor
    {
        /// <summary>
        /// Read-only. The returned collection is marshaled as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        melvaTra.IDeviceCollection Devices { [System.Runtime.InteropServices.DispIdAttribute(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Returns a Monitoring object. MonitoringClass implements Monitoring alongside
        /// IMonitoring.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        melvaTra.Monitoring CreateMonitor();
        
        /// <summary>
        /// The code is marshaled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetActivationCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationCode);
        
        /// <summary>
        /// The window handle travels by reference as _RemotableHandle. ComAliasName only records
        /// the alias name for the parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void DisplayActivationDialog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("melvaTra.wireHWND")] ref melvaTra._RemotableHandle hWnd);
    }

    /// <summary>
    /// The bits follow the 16550 UART modem status register layout. The low four bits are DCTS,
    /// DDSR, TERI and DDCD, and the high four are CTS, DSR, RI and DCD. For example, 48 = CTS |
    /// DSR.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CFF108EC-A065-485E-B177-C5CA56D3183F")]
    public enum MODEMSTATUS
    {
        HHD_SERIAL_MSR_DCTS = 1,
        HHD_SERIAL_MSR_DDSR = 2,
        HHD_SERIAL_MSR_TERI = 4,
        HHD_SERIAL_MSR_DDCD = 8,
        HHD_SERIAL_MSR_CTS = 16,
        HHD_SERIAL_MSR_DSR = 32,
        HHD_SERIAL_MSR_RI = 64,
        HHD_SERIAL_MSR_DCD = 128,
    }

    /// <summary>
    /// A ComImport class marked FCanCreate, so `new MonitoringClass()` creates the component's
    /// object from the class Guid. ComSourceInterfaces names _IMonitoringEvents as the outgoing
    /// interface behind the events below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(melvaTra._IMonitoringEvents))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6D715240-762E-4A3B-9DD1-DD455648D48F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class MonitoringClass : IMonitoring, Monitoring, _IMonitoringEvents_Event
    {

        /// <summary>
        /// InternalCall with extern means there is no managed body. The runtime forwards each call
        /// to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pDevice);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Disconnect();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void AddNativeListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] melvaTra.INativeListener pListener);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void RemoveNativeListener([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] melvaTra.INativeListener pListener);
        
        /// <summary>
        /// Like the methods, these events are extern, so the runtime supplies their add and remove.
        /// Each event is tied to the matching _IMonitoringEvents callback.
        /// </summary>
        public virtual extern event melvaTra._IMonitoringEvents_OnConnectionEventHandler OnConnection;
        public virtual extern event melvaTra._IMonitoringEvents_OnOpenEventHandler OnOpen;
        public virtual extern event melvaTra._IMonitoringEvents_OnCloseEventHandler OnClose;
        public virtual extern event melvaTra._IMonitoringEvents_OnReadEventHandler OnRead;
        public virtual extern event melvaTra._IMonitoringEvents_OnWriteEventHandler OnWrite;
        public virtual extern event melvaTra._IMonitoringEvents_OnTransmitEventHandler OnTransmit;
        public virtual extern event melvaTra._IMonitoringEvents_OnBaudRateEventHandler OnBaudRate;
        public virtual extern event melvaTra._IMonitoringEvents_OnSerialCharsEventHandler OnSerialChars;
        public virtual extern event melvaTra._IMonitoringEvents_OnCommStatusEventHandler OnCommStatus;
        public virtual extern event melvaTra._IMonitoringEvents_OnDTRRTSEventHandler OnDTRRTS;
        public virtual extern event melvaTra._IMonitoringEvents_OnHandflowEventHandler OnHandflow;
        public virtual extern event melvaTra._IMonitoringEvents_OnLineControlEventHandler OnLineControl;
        public virtual extern event melvaTra._IMonitoringEvents_OnStatsEventHandler OnStats;
        public virtual extern event melvaTra._IMonitoringEvents_OnTimeoutsEventHandler OnTimeouts;
        public virtual extern event melvaTra._IMonitoringEvents_OnWaitMaskEventHandler OnWaitMask;
        public virtual extern event melvaTra._IMonitoringEvents_OnPurgeEventHandler OnPurge;
        public virtual extern event melvaTra._IMonitoringEvents_OnSetQueueSizeEventHandler OnSetQueueSize;
        public virtual extern event melvaTra._IMonitoringEvents_OnSetBreakEventHandler OnSetBreak;
        public virtual extern event melvaTra._IMonitoringEvents_OnDTREventHandler OnDTR;
        public virtual extern event melvaTra._IMonitoringEvents_OnResetEventHandler OnReset;
        public virtual extern event melvaTra._IMonitoringEvents_OnRTSEventHandler OnRTS;
        public virtual extern event melvaTra._IMonitoringEvents_OnXOFFEventHandler OnXOFF;
        public virtual extern event melvaTra._IMonitoringEvents_OnXONEventHandler OnXON;
        public virtual extern event melvaTra._IMonitoringEvents_OnWaitOnMaskEventHandler OnWaitOnMask;
        public virtual extern event melvaTra._IMonitoringEvents_OnGetModemStatusEventHandler OnGetModemStatus;
        public virtual extern event melvaTra._IMonitoringEvents_OnGetPropertiesEventHandler OnGetProperties;
        public virtual extern event melvaTra._IMonitoringEvents_OnClearStatsEventHandler OnClearStats;
    }

    /// <summary>
    /// Sequential codes 0 to 4, not flags. This differs from the parity bits in STOPPARITY_ST.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5BA0EA59-F4D8-4A2E-B62E-A02AF87635F3")]
    public enum PARITY
    {
        HHD_NO_PARITY = 0,
        HHD_ODD_PARITY = 1,
        HHD_EVEN_PARITY = 2,
        HHD_MARK_PARITY = 3,
        HHD_SPACE_PARITY = 4,
    }

    /// <summary>
    /// A flag set of capabilities reported as PROVIDERCAPS in OnGetProperties. For example, DTRDSR
    /// | RTSCTS is 3.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("892719EE-7C8C-403C-8A7D-39F5F4E93284")]
    public enum PROVIDERCAPS
    {
        HHD_PCF_DTRDSR = 1,
        HHD_PCF_RTSCTS = 2,
        HHD_PCF_RLSD = 4,
        HHD_PCF_PARITY_CHECK = 8,
        HHD_PCF_XONXOFF = 16,
        HHD_PCF_SETXCHAR = 32,
        HHD_PCF_TOTALTIMEOUTS = 64,
        HHD_PCF_INTTIMEOUTS = 128,
        HHD_PCF_SPECIALCHARS = 256,
        HHD_PCF_16BITMODE = 512,
    }

    /// <summary>
    /// A flag set naming which parameters can be changed. For example, PARITY | BAUD | DATABITS is
    /// 7.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("548C06C2-A7C6-4841-A327-AFBBAEF58BCC")]
    public enum PROVIDERSETTABLE
    {
        HHD_SP_PARITY = 1,
        HHD_SP_BAUD = 2,
        HHD_SP_DATABITS = 4,
        HHD_SP_STOPBITS = 8,
        HHD_SP_HANDSHAKING = 16,
        HHD_SP_PARITY_CHECK = 32,
        HHD_SP_RLSD = 64,
    }

    /// <summary>
    /// Numbered codes with gaps, not flags. Test them with equality.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("45D271A4-98F7-4FFA-8637-185858AAA62A")]
    public enum PROVIDERTYPE
    {
        HHD_PST_UNSPECIFIED = 0,
        HHD_PST_RS232 = 1,
        HHD_PST_PARALLELPORT = 2,
        HHD_PST_RS422 = 3,
        HHD_PST_RS423 = 4,
        HHD_PST_RS449 = 5,
        HHD_PST_MODEM = 6,
        HHD_PST_FAX = 33,
        HHD_PST_SCANNER = 34,
        HHD_PST_NETWORK_BRIDGE = 256,
        HHD_PST_LAT = 257,
        HHD_PST_TCPIP_TELNET = 258,
        /// <summary>
        /// A bitwise test would misfire here: 259 &amp; HHD_PST_RS422 (3) is 3, yet X25 is not
        /// RS422.
        /// </summary>
        HHD_PST_X25 = 259,
    }

    /// <summary>
    /// A flag set, so one purge can name several actions. For example, TXCLEAR | RXCLEAR is 12.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D4EF502D-5315-45B1-847C-155B85DE2198")]
    public enum PURGE
    {
        HHD_SERIAL_PURGE_TXABORT = 1,
        HHD_SERIAL_PURGE_RXABORT = 2,
        HHD_SERIAL_PURGE_TXCLEAR = 4,
        HHD_SERIAL_PURGE_RXCLEAR = 8,
    }

    /// <summary>
    /// Sequential codes 0 to 2, passed as the STOPBITS argument of OnLineControl.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FA56F79C-1575-4998-9774-4FDE1EABBF49")]
    public enum STOPBITS
    {
        HHD_STOP_BIT_1 = 0,
        HHD_STOP_BITS_1_5 = 1,
        HHD_STOP_BITS_2 = 2,
    }

    /// <summary>
    /// Bits 0 to 2 hold stop-bit options and bits 8 to 12 hold parity options. For example, 1 | 256
    /// = 257 sets STOPBITS_10 and PARITY_NONE together.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("383C8B8B-7E0A-488C-92DD-7AD4F505E490")]
    public enum STOPPARITY_ST
    {
        HHD_STOPBITS_10 = 1,
        HHD_STOPBITS_15 = 2,
        HHD_STOPBITS_20 = 4,
        HHD_PARITY_NONE = 256,
        HHD_PARITY_ODD = 512,
        HHD_PARITY_EVEN = 1024,
        HHD_PARITY_MARK = 2048,
        HHD_PARITY_SPACE = 4096,
    }

    /// <summary>
    /// The creatable wrapper for ISerialMonitor. Creating it instantiates the component from the
    /// class Guid, and its members forward to the COM object the same way as in MonitoringClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(melvaTra._ISerialMonitorEvents))]
    [System.Runtime.InteropServices.GuidAttribute("E7E2D583-D071-47FA-A734-6107D58D118D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class SerialMonitorClass : ISerialMonitor, SerialMonitor, _ISerialMonitorEvents_Event
    {

        /// <summary>
        /// Only the getter exists. It carries InternalCall, so each read goes to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern melvaTra.IDeviceCollection Devices { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern melvaTra.Monitoring CreateMonitor();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetActivationCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivationCode);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void DisplayActivationDialog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("melvaTra.wireHWND")] ref melvaTra._RemotableHandle hWnd);
        
        /// <summary>
        /// The single outgoing notification of this class. Its add and remove are supplied by the
        /// runtime.
        /// </summary>
        public virtual extern event melvaTra._ISerialMonitorEvents_OnChangeEventHandler OnChange;
    }

    /// <summary>
    /// Eight bytes: two uints in sequence with no padding. The native side reads the fields by
    /// position, so the low half must stay first.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME
    {
        /// <summary>
        /// Combine the halves as ((ulong)dwHighDateTime &lt;&lt; 32) | dwLowDateTime to get
        /// 100-nanosecond ticks. For example, high 1 and low 0 gives 4294967296 ticks, or about
        /// 429.5 seconds after the FILETIME epoch.
        /// </summary>
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
