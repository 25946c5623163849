using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    /// <summary>
    /// Class represting the output parameters for a Steam Turbine Unit Model
    /// </summary>
    public class SteamTurbineOutputParameters
    {
        /// <summary>
        /// Gets or sets the power production.
        /// </summary>
        /// <value>The power production.</value>
        public Power PowerProduction { get; set; }
        /// <summary>
        /// Gets or sets the isentropic efficiency.
        /// </summary>
        /// <value>The isentropic efficiency.</value>
        public Percentage IsentropicEfficiency { get; set; }

        /// <summary>
        /// Set only by the multistage model, as lost power over the inlet heat rate.
        /// </summary>
        public Percentage PercentOfInputEnergyLost { get; set; }
    }
}
