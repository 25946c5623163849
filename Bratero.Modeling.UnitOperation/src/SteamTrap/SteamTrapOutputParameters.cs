using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SteamTrap
{
    /// <summary>
    /// Steam Trap Model Outut parameters
    /// </summary>
    public class SteamTrapOutputParameters
    {
        /// <summary>
        /// The heat loss from the condensate stream to the surroundings
        /// </summary>
        public Power HeatLossToSurroundings { get; set; }

        /// <summary>
        /// Heat loss as a fraction of the feed stream's total heat rate.
        /// </summary>
        public Percentage PercentHeatLossToSurroundings { get; set; }
    }
}
