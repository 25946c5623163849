using Velrirel.Numerics.SI;
using Newtonsoft.Json;

namespace Bratero.Modeling.UnitOperation.Screen
{
    /// <summary>
    /// Settings for a screen unit; both values are percentages, so the removal and the moisture
    /// carried off with the solids are fractions of the incoming amount.
    /// </summary>
    public class ScreenInputParameters
    {
        /// <summary>
        /// SS removal based on mesh opening size
        /// </summary>
        public Percentage TSSRemoval { get; set; }

        /// <summary>
        /// Moisture loss with TSS by cakes/0 fluid/other way
        /// </summary>
        public Percentage MoistureLossWithTSS { get; set; }
    }
}
