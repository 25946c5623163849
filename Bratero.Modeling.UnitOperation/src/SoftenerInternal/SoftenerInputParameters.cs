using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;

namespace Bratero.Modeling.UnitOperation.SoftenerInternal
{
    /// <summary>
    /// Softener input parameters
    /// </summary>
    public class SoftenerInputParameters
    {
        /// <summary>
        /// Hardnees out of a softener given to calculate DVF
        /// </summary>
        [PropertyScope(PropertyScopeType.None)]
        public Hardness OutletHardness { get; set; }

        /// <summary>
        /// Bed height present inside the softener. 
        /// </summary>
        public Length BedDepth { get; set; }

        /// <summary>
        /// Height of the softener vessel
        /// </summary>
        public Length Height { get; set; }

        /// <summary>
        /// Diameter of the vessel
        /// </summary>
        public Length Diameter { get; set; }

        /// <summary>
        /// Type of resin chosen for the softener.This could be Regular, NuClear or HighPerformance.
        /// </summary>
        public ResinType ResinType { get; set; }

        /// <summary>
        /// Number of vessels in the softener. Used to calculate bulk flow rate in a vessel.
        /// </summary>
        public double NumberOfVessels { get; set; }

        /// <summary>
        /// This is the salt carryover in the vesselin kg/m3.
        /// </summary>
        public Mass RegenerantLevelPerCycle { get; set; }

        /// <summary>
        /// Back Wash time of the softener in seconds
        /// </summary>
        public Time BackWashTime { get; set; }

        /// <summary>
        /// Back wash rate in the Softener in meters/seconds.
        /// </summary>
        public Velocity BackWashRate { get; set; }

        /// <summary>
        /// Salt concentration of the regenerant brine.
        /// </summary>
        public Dosage NaClConcentration { get; set; }

        /// <summary>
        /// Time of injection of the regenerant in the softener is measured in seconds.
        /// </summary>
        public Time InjectionTime { get; set; }

        /// <summary>
        /// The ratio of volume of wash water required for softener.
        /// </summary>
        public double SlowRinse { get; set; }

        /// <summary>
        /// Fast rinse volume as a fraction.
        /// </summary>
        public double FastRinse { get; set; }

        /// <summary>
        /// Available modes
        /// Mass Of Regenerant : User enters regeneration level inside a softener. Total Regen required for a bed is calculated based on the boundaries.
        /// Regenerant Consumed Per Cycle : Total Regen required is calculated using the amount of regenerant used by the user.
        /// </summary>
        [PropertyScope(PropertyScopeType.None)]
        public SoftenerCalculationMode CalculationMode
        {
            get;
            set;
        }

        /// <summary>
        /// Regenerant consumed per day is used to calculate the total reg consumed if the user specifies the regenerant usage.
        /// </summary>
        [PropertyScope(PropertyScopeType.None)]
        public Velrirel.Numerics.SI.MassRate RegenerantUsage { get; set; }
    }
}
