using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.GreenSandFilter
{
    public class GreenSandFilterOutputParameters
    {
        public Density RegenerationLevel { get; set; }
        /// <summary>
        /// Holds recovery as a fraction of run volume.
        /// </summary>
        public Percentage WaterRecovery { get; set; }
        public Time CycleTime { get; set; }
        public Time RunTime { get; set; }
        /// <summary>
        /// A volume per cycle, not a rate: rinse plus regenerant for one regeneration.
        /// </summary>
        public Velrirel.Numerics.SI.Volume WasteFlow { get; set; }
        public Velrirel.Numerics.SI.Volume RunVolume { get; set; }
        public ReciprocalTime Flux { get; set; }
    }
}
