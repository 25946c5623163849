using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.BeltPress
{
    /// <summary>
    /// Belt Press Input parameters
    /// </summary>
    public class BeltPressInputParameters
    {
        /// <summary>
        /// Solids removal percentage in input stream
        /// </summary>
        public Percentage SolidsRemovalPercentage { get; set; }
        /// <summary>
        /// Cake Solids Percentage in mass balance
        /// </summary>
        public Percentage CakeSolids { get; set; }
        /// <summary>
        /// Sludge Stream Identifier
        /// </summary>
        public string SludgeInStreamId { get; set; }
    }
}
