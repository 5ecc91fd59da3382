/*
 * Exposes a COM control's automation interface to .NET code as dispatch-only interfaces, so every
 * call goes through IDispatch::Invoke with the numeric DispId on each member rather than through a
 * vtable slot. The runtime supplies every method body, and nothing here holds state or runs logic
 * of its own. The coclass interface at the end carries the same GUID as the dispatch interface and
 * inherits it, so an object obtained through it answers the same DispIds. Values cross the
 * boundary as VARIANTs, so each declared parameter and return type decides the variant type sent
 * and expected.
 */
namespace SM9010XLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with InterfaceIsIDispatch makes the CLR bind late, and the GUID must
    /// match the interface id the control registers; FHidden only hides the interface from type
    /// browsers. Dispatch goes by DispId, so members can be renamed or reordered here without
    /// effect. Changing a DispId, or a parameter or return type, changes which control method runs
    /// or how its values are coerced.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("18014423-20E7-11D8-B60A-00E04C9582BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSM9010X {
        
        /// <summary>
        /// The port number is sent as a 16-bit integer (VT_I2), and changing the declared type
        /// would change the variant the control receives. The short result is the control's own
        /// code and is handed back unchanged; what its values mean is not declared here, so callers
        /// must check it themselves.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Open(short nPort);
        
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Close();
        
        /// <summary>
        /// Both error getters return a bare short with no mapping in this code, so any reading of
        /// the codes is up to the caller. They take no arguments, so each one is a separate Invoke
        /// with an empty argument list.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetLastSpanError();
        
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetLastNakError();
        
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetStatus();
        
        /// <summary>
        /// The word arrives as a signed 16-bit value, so a set high bit reads as negative; for
        /// example a word with only bit 15 set comes back as -32768. Cast to ushort before shifting
        /// or comparing against bit masks.
        /// </summary>
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetStatusWord();
        
        /// <summary>
        /// Each of these flag getters returns a VARIANT that the marshaler converts to a managed
        /// bool. Every flag is a separate dispatch round trip, so reading all fourteen costs
        /// fourteen calls into the control.
        /// </summary>
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusWarmingUp();
        
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusCalibrated();
        
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusOverLight();
        
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusPump();
        
        [DispIdAttribute(11)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusACOutOfRange();
        
        [DispIdAttribute(12)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusManual();
        
        [DispIdAttribute(13)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusCalError();
        
        [DispIdAttribute(14)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusSpanning();
        
        [DispIdAttribute(15)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusISO();
        
        [DispIdAttribute(16)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusFilterType();
        
        [DispIdAttribute(17)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusNoFilter();
        
        [DispIdAttribute(18)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusDirtySlides();
        
        [DispIdAttribute(19)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusMaster();
        
        [DispIdAttribute(20)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetStatusTVersion();
        
        [DispIdAttribute(21)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSpan();
        
        [DispIdAttribute(22)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetData();
        
        [DispIdAttribute(23)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPress();
        
        [DispIdAttribute(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSmokeTemp();
        
        [DispIdAttribute(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMotorTemp();
        
        [DispIdAttribute(26)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetK();
        
        /// <summary>
        /// The int and double forms of this value sit on different DispIds (26 and 27). Reading
        /// both means two separate calls, and nothing here ties the two results together.
        /// </summary>
        [DispIdAttribute(27)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetKDouble();
        
        [DispIdAttribute(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetN();
        
        [DispIdAttribute(29)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetNDouble();
        
        [DispIdAttribute(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRpm();
        
        [DispIdAttribute(31)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetSpanData();
        
        [DispIdAttribute(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSpanGain();
        
        [DispIdAttribute(33)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSpanStep();
        
        [DispIdAttribute(34)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetZeroStep();
        
        [DispIdAttribute(35)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetServiceData();
        
        [DispIdAttribute(36)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetTempMin();
        
        [DispIdAttribute(37)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetTempMax();
        
        /// <summary>
        /// The returned BSTR is copied into a managed string by the interop marshaler, which also
        /// frees the native copy, so callers own only the managed string.
        /// </summary>
        [DispIdAttribute(38)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSwReleaseString();
        
        [DispIdAttribute(39)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSwRelease();
        
        [DispIdAttribute(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSwSubRelease();
        
        [DispIdAttribute(41)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSwTRelease();
        
        /// <summary>
        /// Setter commands such as this one take their arguments as shorts, so each value travels
        /// as VT_I2 and anything outside the 16-bit range cannot be passed without an explicit
        /// cast.
        /// </summary>
        [DispIdAttribute(42)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSetRes(short nResolution);
        
        [DispIdAttribute(43)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSetFilter(short nFilter);
        
        /// <summary>
        /// Dispatch arguments are positional, so the first short is always sent as the first
        /// parameter and the second as the second; swapping the two at a call site compiles without
        /// complaint.
        /// </summary>
        [DispIdAttribute(44)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSetTemp(short nTempMin, short nTempMax);
        
        [DispIdAttribute(45)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSetMode(short nMode);
        
        [DispIdAttribute(46)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdResetGain();
        
        [DispIdAttribute(47)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetADCValues();
        
        /// <summary>
        /// The channel index is a short and the reading an int; no channel range is declared here,
        /// so which channels are valid is known only to the control.
        /// </summary>
        [DispIdAttribute(48)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetADCValue(short nChannel);
        
        /// <summary>
        /// The status flag is declared as short rather than bool, so it is sent as VT_I2 (for
        /// example 1 or 0). Redeclaring it as bool would send VT_BOOL, where true is -1, which is a
        /// different variant for the control to coerce.
        /// </summary>
        [DispIdAttribute(49)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdSetOut(short nOut, short fStatus);
        
        [DispIdAttribute(50)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CmdGetSerialNumber();
        
        [DispIdAttribute(51)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSerialNumber();
        
        [DispIdAttribute(52)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LinLoad();
        
        [DispIdAttribute(53)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsLinearized();
        
        /// <summary>
        /// NtoK and KtoN take a double length, the same type GetOpticalLength returns, so that
        /// result can be passed straight in; both conversions return int, so any fractional part of
        /// the converted value is not available to the caller.
        /// </summary>
        [DispIdAttribute(54)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int NtoK(int nN, double dOpticalLength);
        
        [DispIdAttribute(55)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int KtoN(int nK, double dOpticalLength);
        
        [DispIdAttribute(56)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsoN(int nN);
        
        [DispIdAttribute(57)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsoK(int nK);
        
        /// <summary>
        /// These three take no arguments and return bool, so any setting they read or change must
        /// already be held by the control; nothing here passes state to them.
        /// </summary>
        [DispIdAttribute(58)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CheckPressComp();
        
        [DispIdAttribute(59)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool PressComp();
        
        [DispIdAttribute(60)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetPressComp();
        
        [DispIdAttribute(61)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetOpticalLength();
        
        [DispIdAttribute(62)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetReferencePressure();
        
        /// <summary>
        /// The bar code comes back as a BSTR converted to a managed string, like the release string
        /// above.
        /// </summary>
        [DispIdAttribute(63)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBarCode();
        
        /// <summary>
        /// The output state is returned as a single short; how it relates to the outputs set
        /// through CmdSetOut is not defined in this code.
        /// </summary>
        [DispIdAttribute(64)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetOut();

        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX that OLE controls use for their About dialog. The
        /// void return means the caller gets no result to check.
        /// </summary>
        [DispIdAttribute(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// The control's event source. It declares no events.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("18014424-20E7-11D8-B60A-00E04C9582BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSM9010XEvents {
    }

    /// <summary>
    /// Coclass interface that callers declare and create: new SM9010X() makes an SM9010XClass.
    /// </summary>
    [ComImport]
    [Guid("18014423-20E7-11D8-B60A-00E04C9582BD")]
    [CoClassAttribute(typeof(SM9010XClass))]
    public interface SM9010X : _DSM9010X, _DSM9010XEvents_Event {
    }
}
