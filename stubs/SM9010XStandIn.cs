// A stand-in for the SM9010X control and the opacity meter on its serial port, as these machines
// have no COM: it is not SM9010XClass, and it creates no control and passes no licence check.
// It keeps the meter's state and answers from it. Its own integer scale: N in 0.1 %, K in
// 0.01 1/m. Its own NAK codes: 1 port refused, 2 no port open, 3 bad parameter.
using System;
using System.Linq;

namespace SM9010XLib.Stubs
{
    public class SM9010XStandIn : SM9010X
    {
        public const short NakPortRefused = 1, NakNoPort = 2, NakBadParameter = 3;
        public const short SpanErrorNoLight = 1;
        public const int DefaultSpanGain = 1000;
        const double IsoOpticalLength = 0.43;

        // What the meter measures or holds; its creator may set it. The defaults are a clean
        // chamber at rest.
        public int Pressure = 1013, SmokeTemp = 20, MotorTemp = 20, Rpm = 0;
        public double N = 0;
        public int[] AdcValues = new int[8];
        public int SerialNumber = 1;
        public string BarCode = "";
        public int SwRelease = 1, SwSubRelease = 0;
        public bool SwTRelease = false;
        public double OpticalLength = IsoOpticalLength;
        public int ReferencePressure = 1013;
        public int SpanStep = 0, ZeroStep = 0;
        public short StatusWord = 0;

        // What the caller's settings leave in the meter.
        public short Resolution { get; private set; }
        public short Filter { get; private set; }
        public short Mode { get; private set; }
        short tempMin = 0, tempMax = 100;
        int outputs;
        int spanGain = DefaultSpanGain;
        short lastNakError, lastSpanError;
        bool open, linearized, pressComp;

        // The last reply of each Cmd... call.
        short status;
        int press, smokeTemp, motorTemp, rpm, gain, spanStep, zeroStep, replyTempMin, replyTempMax;
        double n, k;
        int swRelease, swSubRelease, serialNumber;
        bool swTRelease;
        string barCode = "";
        int[] adc = new int[0];

        short Fail(short nak) { lastNakError = nak; return nak; }

        short Reply(Action latch)
        {
            if (!open) return Fail(NakNoPort);
            latch();
            return 0;
        }

        public short Open(short nPort)
        {
            if (nPort < 1) return Fail(NakPortRefused);
            open = true;
            return 0;
        }

        public short Close() { open = false; return 0; }
        public short GetLastSpanError() => lastSpanError;
        public short GetLastNakError() => lastNakError;

        public short CmdGetStatus() => Reply(() => status = StatusWord);
        public short GetStatusWord() => status;
        bool Flag(int bit) => (status & (1 << bit)) != 0;
        public bool GetStatusWarmingUp() => Flag(0);
        public bool GetStatusCalibrated() => Flag(1);
        public bool GetStatusOverLight() => Flag(2);
        public bool GetStatusPump() => Flag(3);
        public bool GetStatusACOutOfRange() => Flag(4);
        public bool GetStatusManual() => Flag(5);
        public bool GetStatusCalError() => Flag(6);
        public bool GetStatusSpanning() => Flag(7);
        public bool GetStatusISO() => Flag(8);
        public bool GetStatusFilterType() => Flag(9);
        public bool GetStatusNoFilter() => Flag(10);
        public bool GetStatusDirtySlides() => Flag(11);
        public bool GetStatusMaster() => Flag(12);
        public bool GetStatusTVersion() => Flag(13);

        // Spanning takes what the chamber holds now as clean air: the gain grows to make up for
        // the light it lacks. With no light left there is nothing to span on.
        public short CmdSpan() => Reply(() =>
        {
            const short calibrated = 1 << 1, calError = 1 << 6;
            if (N >= 100)
            {
                lastSpanError = SpanErrorNoLight;
                StatusWord = (short)((StatusWord | calError) & ~calibrated);
                return;
            }
            spanGain = (int)Math.Round(spanGain * 100 / (100 - N));
            lastSpanError = 0;
            StatusWord = (short)((StatusWord | calibrated) & ~calError);
        });

        public short CmdGetData() => Reply(() =>
        {
            press = Pressure; smokeTemp = SmokeTemp; motorTemp = MotorTemp; rpm = Rpm;
            n = N;
            k = ToK(N, OpticalLength);
        });

        public int GetPress() => press;
        public int GetSmokeTemp() => smokeTemp;
        public int GetMotorTemp() => motorTemp;
        public int GetK() => (int)Math.Round(k * 100);
        public double GetKDouble() => k;
        public int GetN() => (int)Math.Round(n * 10);
        public double GetNDouble() => n;
        public int GetRpm() => rpm;

        public short CmdGetSpanData() => Reply(() => { gain = spanGain; spanStep = SpanStep; zeroStep = ZeroStep; });
        public int GetSpanGain() => gain;
        public int GetSpanStep() => spanStep;
        public int GetZeroStep() => zeroStep;

        public short CmdGetServiceData() => Reply(() =>
        {
            replyTempMin = tempMin; replyTempMax = tempMax;
            swRelease = SwRelease; swSubRelease = SwSubRelease; swTRelease = SwTRelease;
        });

        public int GetTempMin() => replyTempMin;
        public int GetTempMax() => replyTempMax;
        public string GetSwReleaseString() => $"{swRelease}.{swSubRelease:D2}{(swTRelease ? "T" : "")}";
        public int GetSwRelease() => swRelease;
        public int GetSwSubRelease() => swSubRelease;
        public bool GetSwTRelease() => swTRelease;

        public short CmdSetRes(short nResolution) => Reply(() => Resolution = nResolution);
        public short CmdSetFilter(short nFilter) => Reply(() => Filter = nFilter);

        public short CmdSetTemp(short nTempMin, short nTempMax)
        {
            if (open && nTempMin > nTempMax) return Fail(NakBadParameter);
            return Reply(() => { tempMin = nTempMin; tempMax = nTempMax; });
        }

        public short CmdSetMode(short nMode) => Reply(() => Mode = nMode);
        public short CmdResetGain() => Reply(() => spanGain = DefaultSpanGain);
        public short CmdGetADCValues() => Reply(() => adc = AdcValues.ToArray());
        public int GetADCValue(short nChannel) => nChannel >= 0 && nChannel < adc.Length ? adc[nChannel] : 0;

        public short CmdSetOut(short nOut, short fStatus)
        {
            if (open && (nOut < 0 || nOut > 15)) return Fail(NakBadParameter);
            return Reply(() => outputs = fStatus != 0 ? outputs | (1 << nOut) : outputs & ~(1 << nOut));
        }

        public short CmdGetSerialNumber() => Reply(() => { serialNumber = SerialNumber; barCode = BarCode; });
        public int GetSerialNumber() => serialNumber;

        public bool LinLoad() => linearized = true;
        public bool IsLinearized() => linearized;

        // Beer-Lambert over the optical length L: N = 100 * (1 - exp(-K * L)).
        static double ToK(double n, double length) => Math.Log(100 / (100 - n)) / length;
        static double ToN(double k, double length) => 100 * (1 - Math.Exp(-k * length));
        public int NtoK(int nN, double dOpticalLength) => (int)Math.Round(ToK(nN / 10.0, dOpticalLength) * 100);
        public int KtoN(int nK, double dOpticalLength) => (int)Math.Round(ToN(nK / 100.0, dOpticalLength) * 10);
        public int IsoN(int nN) => (int)Math.Round(ToN(ToK(nN / 10.0, OpticalLength), IsoOpticalLength) * 10);
        public int IsoK(int nK) => nK;

        // Compensation is worth having when the last frame's pressure is off the reference.
        public bool CheckPressComp() => press != ReferencePressure;
        public bool PressComp() => pressComp = true;
        public bool GetPressComp() => pressComp;
        public double GetOpticalLength() => OpticalLength;
        public int GetReferencePressure() => ReferencePressure;
        public string GetBarCode() => barCode;
        public short GetOut() => (short)outputs;

        public void AboutBox() => Console.WriteLine($"{nameof(SM9010XStandIn)}, release {SwRelease}.{SwSubRelease:D2}");
    }
}
