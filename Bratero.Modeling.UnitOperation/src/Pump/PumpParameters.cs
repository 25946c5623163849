/*
 * Groups a pump's outlet pressure with its total and motor efficiency as plain settable values.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Pump
{
    public class PumpParameters
    {
        public Pressure OutletPressure { get; set; }
        public Percentage TotalEfficiency { get; set; }
        public Percentage MotorEffiency { get; set; }
    }
}
