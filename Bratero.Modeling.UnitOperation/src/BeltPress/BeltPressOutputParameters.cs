using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.BeltPress
{
    /// <summary>
    /// Belt Press Output Parameters. Stores Output values calculated by BeltPressModel
    /// </summary>
    public class BeltPressOutputParameters
    {
        /// <summary>
        /// Total Dry Solids in the Sludge Belt Press
        /// </summary>
        public MassRate DrySolidsInSludge { get; set; }

        /// <summary>
        /// Wet Solids in Sludge Belt Press
        /// </summary>
        public MassRate WetSolidsInSludge { get; set; }
    }
}
