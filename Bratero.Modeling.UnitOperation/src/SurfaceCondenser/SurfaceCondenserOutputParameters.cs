/*
 * Results of a surface condenser solve, replaced by ClearOutput and then filled by
 * CalculateOutputParameters.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SurfaceCondenser
{
    public class SurfaceCondenserOutputParameters
    {
        public Temperature CalculatedDesignSteamTemperature { get; set; }

        public TemperatureInterval DesignLMTD { get; set; }

        public Power ActualHeatDuty { get; set; }

        public Percentage CalculatedDesignCF { get; set;}
    }
}
