using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Screen
{
    /// <summary>
    /// Output parameters for Screen model. These get calculated once the Screen unit operation is solved. 
    /// </summary>
    public class ScreenOutputParameters
    {
        /// <summary>
        /// Solids removed
        /// This is calculated during calculations and is available once unit is solved.
        /// This parameter is available via output-data-contract
        /// </summary>
        public MassRate SolidsRemoved { get; set; }
    }
}
