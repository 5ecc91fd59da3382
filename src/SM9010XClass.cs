/*
 * Declares the managed face of a licensed COM ActiveX control so .NET code can call into it. The
 * class holds no logic: every member is an extern marked InternalCall with MethodCodeType.Runtime,
 * so the CLR routes each call to the COM object created from the coclass GUID and picks the target
 * member by its DispId. PreserveSig hands each native return value straight back rather than
 * turning failures into exceptions, so callers must check the returned short, int, bool or double
 * themselves. Events flow the other way, through the source interface and the event provider that
 * keeps a connection point and one advise cookie per sink.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SM9010XLib
{
    /// <summary>
    /// COM coclass for the licensed ActiveX control; creating it goes through the COM runtime,
    /// which needs the control registered and licensed. Events reach .NET through the source
    /// interface named in ComSourceInterfaces.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("SM9010XLib._DSM9010XEvents\0\0")]
    [Guid("18014425-20E7-11D8-B60A-00E04C9582BD")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class SM9010XClass : _DSM9010X, SM9010X, _DSM9010XEvents_Event
    {
        /// <summary>
        /// The short result is whatever the control returns, passed through untouched because of
        /// PreserveSig; this declaration gives it no meaning. DispId 1 has to match the control's
        /// type library, since a mismatched ID would send the call to a different member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(1)]
        public virtual extern short Open(short nPort);

        /// <summary>
        /// Takes no arguments, so anything it acts on is state held inside the COM instance it is
        /// called on; calling it on another instance reaches that instance's state instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(2)]
        public virtual extern short Close();

        /// <summary>
        /// No HRESULT check happens on this side, so an error code from the control only comes to
        /// light if a caller reads these return values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(3)]
        public virtual extern short GetLastSpanError();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(4)]
        public virtual extern short GetLastNakError();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(5)]
        public virtual extern short CmdGetStatus();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(6)]
        public virtual extern short GetStatusWord();

        /// <summary>
        /// Each bool getter from here through DispId 20 is its own call into the control. Reading
        /// several flags takes one call apiece, and nothing in this class keeps them consistent
        /// with one another between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(7)]
        public virtual extern bool GetStatusWarmingUp();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(8)]
        public virtual extern bool GetStatusCalibrated();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(9)]
        public virtual extern bool GetStatusOverLight();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(10)]
        public virtual extern bool GetStatusPump();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(11)]
        public virtual extern bool GetStatusACOutOfRange();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(12)]
        public virtual extern bool GetStatusManual();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(13)]
        public virtual extern bool GetStatusCalError();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(14)]
        public virtual extern bool GetStatusSpanning();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(15)]
        public virtual extern bool GetStatusISO();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(16)]
        public virtual extern bool GetStatusFilterType();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(17)]
        public virtual extern bool GetStatusNoFilter();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(18)]
        public virtual extern bool GetStatusDirtySlides();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(19)]
        public virtual extern bool GetStatusMaster();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(20)]
        public virtual extern bool GetStatusTVersion();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(21)]
        public virtual extern short CmdSpan();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(22)]
        public virtual extern short CmdGetData();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(23)]
        public virtual extern int GetPress();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(24)]
        public virtual extern int GetSmokeTemp();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(25)]
        public virtual extern int GetMotorTemp();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(26)]
        public virtual extern int GetK();

        /// <summary>
        /// The int and double forms share nothing in this class. Each has its own dispatch ID (26
        /// and 27) and makes its own call into the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(27)]
        public virtual extern double GetKDouble();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(28)]
        public virtual extern int GetN();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(29)]
        public virtual extern double GetNDouble();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(30)]
        public virtual extern int GetRpm();

        /// <summary>
        /// The call is synchronous: the managed caller gets the short back only after the control's
        /// method has returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(31)]
        public virtual extern short CmdGetSpanData();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(32)]
        public virtual extern int GetSpanGain();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(33)]
        public virtual extern int GetSpanStep();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(34)]
        public virtual extern int GetZeroStep();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(35)]
        public virtual extern short CmdGetServiceData();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(36)]
        public virtual extern int GetTempMin();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(37)]
        public virtual extern int GetTempMax();

        /// <summary>
        /// The control returns a BSTR. The marshaler copies it into a managed string and frees the
        /// native one, so callers get an ordinary string and have no buffer to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSwReleaseString();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(39)]
        public virtual extern int GetSwRelease();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(40)]
        public virtual extern int GetSwSubRelease();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(41)]
        public virtual extern bool GetSwTRelease();

        /// <summary>
        /// The parameter is a 16-bit short. In an unchecked context, casting a larger int wraps
        /// rather than failing; for example, (short)40000 becomes 40000 − 65536 = −25536, and that
        /// is the value sent to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(42)]
        public virtual extern short CmdSetRes(short nResolution);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(43)]
        public virtual extern short CmdSetFilter(short nFilter);

        /// <summary>
        /// Arguments cross in declared order, nTempMin then nTempMax. Both are short, so swapping
        /// them at a call site compiles without any warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(44)]
        public virtual extern short CmdSetTemp(short nTempMin, short nTempMax);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(45)]
        public virtual extern short CmdSetMode(short nMode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(46)]
        public virtual extern short CmdResetGain();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(47)]
        public virtual extern short CmdGetADCValues();

        /// <summary>
        /// The channel number is not range-checked here; any short goes straight to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(48)]
        public virtual extern int GetADCValue(short nChannel);

        /// <summary>
        /// fStatus is declared as a short, not a bool, so whatever number the caller passes reaches
        /// the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(49)]
        public virtual extern short CmdSetOut(short nOut, short fStatus);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(50)]
        public virtual extern short CmdGetSerialNumber();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(51)]
        public virtual extern int GetSerialNumber();

        /// <summary>
        /// The bool result comes straight from the control, and no exception is raised here on
        /// failure; a caller that ignores the return value learns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(52)]
        public virtual extern bool LinLoad();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(53)]
        public virtual extern bool IsLinearized();

        /// <summary>
        /// Both arguments are passed by value. The double crosses as a 64-bit float with no
        /// conversion, and the int result comes back from the control as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(54)]
        public virtual extern int NtoK(int nN, double dOpticalLength);

        /// <summary>
        /// KtoN has the same shape of signature as NtoK, but nothing in this class ties the two
        /// calls together or checks that one reverses the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(55)]
        public virtual extern int KtoN(int nK, double dOpticalLength);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(56)]
        public virtual extern int IsoN(int nN);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(57)]
        public virtual extern int IsoK(int nK);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(58)]
        public virtual extern bool CheckPressComp();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(59)]
        public virtual extern bool PressComp();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(60)]
        public virtual extern bool GetPressComp();

        /// <summary>
        /// The double return has the same type as the dOpticalLength parameter of NtoK and KtoN.
        /// This class never passes one to the other, so a caller that wants that must do it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(61)]
        public virtual extern double GetOpticalLength();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(62)]
        public virtual extern int GetReferencePressure();

        /// <summary>
        /// This member is handled the same way as GetSwReleaseString. If the control returns a null
        /// BSTR, the managed result is null rather than an empty string, so callers should allow
        /// for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(63)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBarCode();

        /// <summary>
        /// Returns a short with no parameters, so what it reports is state held inside this COM
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(64)]
        public virtual extern short GetOut();

        /// <summary>
        /// −552 is the standard OLE dispatch ID reserved for a control's About box, so this call
        /// reaches the same member that container hosts invoke. The void return means no status
        /// comes back through this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(-552)]
        public virtual extern void AboutBox();
    }
}
