using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Pump
{
    /// <summary>
    /// Results of the most recent Solve. These are reset at the start of every solve.
    /// </summary>
    public class PumpOutputParameters
    {
        /// <summary>
        /// Power Input
        /// </summary>
        public Power PowerInput { get; set; }

        /// <summary>
        /// Pump Head Efficiency
        /// </summary>
        public Percentage PumpHeadEfficiency { get; set; }

        /// <summary>
        /// Outlet minus inlet temperature. Set only when the pump is not bypassed.
        /// </summary>
        public TemperatureInterval TemperatureDifference { get; set; }
    }
}
