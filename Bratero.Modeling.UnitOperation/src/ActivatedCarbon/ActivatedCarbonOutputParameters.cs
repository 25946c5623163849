using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ActivatedCarbon
{
    /// <summary>
    ///     Activated Carbon Parameter output
    /// </summary>
    public class ActivatedCarbonOutputParameters
    {
        /// <summary>
        /// Filtration rate through the carbon bed
        /// </summary>
        public Velocity FiltrationRate { get; set; }
        /// <summary>
        /// Volume of Activated carbon
        /// </summary>
        public Volume CarbonVolume { get; set; }

        /// <summary>
        /// Estimated run Length
        /// </summary>
        public Time EstimatedRunLength { get; set; }
    }
}
