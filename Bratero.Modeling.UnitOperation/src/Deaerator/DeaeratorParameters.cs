/*
 * Deaerator settings: vent pressure, quality, rate and energy loss drive the flash and vent cap,
 * while three ids select inlet streams.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Deaerator
{
    public class DeaeratorParameters
    {
        public Pressure VentPressure { get; set; }
        public Percentage VentQuality { get; set; }
        public Percentage VentRate { get; set; }
        public Percentage EnergyLossRate { get; set; }
        public string MakeupStreamId { get; set; }
        public string CondensateStreamId { get; set; }
        public string LPSteamStreamId { get; set; }
    }
}
