/*
 * Groups the current and proposed feed and concentrate streams with the efficiencies and feed
 * pressure used by the energy calculation.
 */
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ReverseOsmosisEnergyParameters
    {
        public Stream CurrentFeed { get; set; }
        public Stream CurrentConcentrate { get; set; }
        public Stream ProposedFeed { get; set; }
        public Stream ProposedConcentrate { get; set; }
        public Percentage PumpEfficiency { get; set; }
        public Percentage MotorEfficiency { get; set; }
        /// <summary>
        /// Current feed pressure; both branches of the proposed-pressure calculation start from it.
        /// </summary>
        public Pressure FeedPressure { get; set; }
    }
}
