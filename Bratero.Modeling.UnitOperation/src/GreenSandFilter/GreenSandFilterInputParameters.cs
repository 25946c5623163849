/*
 * Holds the user-set sizes, amounts and step times that the green sand filter model reads when it
 * solves.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.GreenSandFilter
{
    public class GreenSandFilterInputParameters
    {
        // inputs
        public Density RegenerationLevel { get; set; }
        public Length Diameter { get; set; }
        public Length BedDepth { get; set; }
        public Dosage KMnO4Concentration { get; set; }
        public Velocity BackwashRate { get; set; }
        public Time BackwashTime { get; set; }
        public Time KMnO4InjectionTime { get; set; }
        /// <summary>
        /// The model multiplies this by the bed volume, as it also does with Rinse.
        /// </summary>
        public double RegenerantAmount { get; set; }
        public double Rinse { get; set; }
        public Time RinseTime { get; set; }
        public AreaDensity BedCapacity { get; set; }
    }
}
