// Opens the meter on the port given, prints its status flags and one data frame, and closes.
// On Windows it creates the real control; elsewhere there is no COM, so it runs the stand-in.
using System;
using SM9010XLib;
using SM9010XLib.Stubs;

short port = args.Length > 0 ? short.Parse(args[0]) : (short)1;
SM9010X meter = OperatingSystem.IsWindows() ? new SM9010X() : new SM9010XStandIn();

void Check(short result, string call)
{
    if (result == 0) return;
    Console.Error.WriteLine($"{call} failed with {result}: NAK error {meter.GetLastNakError()}");
    Environment.Exit(1);
}

Check(meter.Open(port), "Open");
Check(meter.CmdGetStatus(), "CmdGetStatus");
Console.WriteLine($"status word 0x{meter.GetStatusWord():X4}");
var flags = new (string, Func<bool>)[]
{
    ("warming up", meter.GetStatusWarmingUp), ("calibrated", meter.GetStatusCalibrated),
    ("over light", meter.GetStatusOverLight), ("pump", meter.GetStatusPump),
    ("AC out of range", meter.GetStatusACOutOfRange), ("manual", meter.GetStatusManual),
    ("cal error", meter.GetStatusCalError), ("spanning", meter.GetStatusSpanning),
    ("ISO", meter.GetStatusISO), ("filter type", meter.GetStatusFilterType),
    ("no filter", meter.GetStatusNoFilter), ("dirty slides", meter.GetStatusDirtySlides),
    ("master", meter.GetStatusMaster), ("T version", meter.GetStatusTVersion),
};
foreach (var (name, flag) in flags) Console.WriteLine($"  {name}: {flag()}");
Check(meter.CmdGetData(), "CmdGetData");
Console.WriteLine($"N {meter.GetNDouble():F1} %, K {meter.GetKDouble():F2} 1/m, {meter.GetRpm()} rpm, " +
    $"smoke {meter.GetSmokeTemp()} C, motor {meter.GetMotorTemp()} C, pressure {meter.GetPress()}");
Check(meter.Close(), "Close");
