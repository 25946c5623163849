/*
 * Holds the results Solve writes: compressor electrical power, cooling load, their power-per-load
 * ratio, and the fractional deviation of that ratio from design.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.CentrifugalChiller
{
    public class CentrifugalChillerOutputParameters 
    {
        public Velrirel.Numerics.SI.Power CompressorPower { get; set; }
        public Velrirel.Numerics.SI.Power CoolingLoad { get; set; }
        public PowerEfficiency ChillerPerformance { get; set; }
        public Percentage EnergyLoss { get; set; }

    }
}
