namespace Bratero.CybeDor.Azure.Core.Library.Base.Inventory
{
    /// <summary>
    /// Kind of probe (sensor) that measures a tank; selects how TankVolumeInfo turns a reading into
    /// a volume.
    /// </summary>
    public enum ProbeType
    {
        Ultrasonic = 1,
        UltrasonicOil = 2,
        DifferentialPressure = 3,
        DifferentialPressureOil = 4,
        DifferentialPressureSmall = 5,
        Loadcell = 6,
        WirelessUltrasonic = 7,
        WirelessUltrasonicOil = 8,
        WirelessLoadcell = 9
    }
}
