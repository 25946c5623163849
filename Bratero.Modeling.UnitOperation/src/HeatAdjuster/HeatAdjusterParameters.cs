/*
 * Settings for heater and cooler models: target temperature, heat duty and specific enthalpy.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatAdjuster
{
    public class HeatAdjusterParameters
    {
        public Temperature TargetTemperature { get; set; }
        public Power HeatDuty { get; set; }
        public SpecificEnthalpy Enthalpy { get; set; }
    }
}
