using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    /// <summary>
    /// Class represting the inputs for steps in a Steam Turbine Unit Model
    /// </summary>
    public class SteamTurbineStageInput
    {
        /// <summary>
        /// Gets or sets the isentropic efficiency.
        /// </summary>
        /// <value>The isentropic efficiency.</value>
        public Percentage IsentropicEfficiency { get; set; }
        /// <summary>
        /// Gets or sets the steam outlet pressure.
        /// </summary>
        /// <value>The steam outlet pressure.</value>
        public Pressure SteamOutletPressure { get; set; }
        /// <summary>
        /// Gets or sets the fraction of steam extracted.
        /// </summary>
        /// <value>The fraction of steam extracted.</value>
        public Percentage FractionOfInletStreamExtracted { get; set; }
    }
}
