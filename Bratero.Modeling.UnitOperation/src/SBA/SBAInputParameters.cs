/*
 * Holds the input settings for the unit operation as settable properties, with no defaults and no
 * validation.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SBA
{
    public class SBAInputParameters
    {
        public Mass RegenerantLevelPerCycle { get; set; }
        public Species.Silica OutletSilica { get; set; }
        public Length Diameter { get; set; }
        public Length BedDepth { get; set; }
        public SBAResinType ResinType { get; set; }
        public double SilicaEndpointCorrectionFactor { get; set; }
        public double DeratingFactor { get; set; }
        public Velocity BackwashRate { get; set; }
        public Time BackwashTime { get; set; }
        public Velocity MiddleCollectorFlushRate { get; set; }
        public Time MiddleCollectorFlushTime { get; set; }
        public Species.Dosage CausticInjectionConcentration { get; set; }
        public Time CausticInjectionTime { get; set; }
        public Time CausticPreinjectionTime { get; set; }
        /// <summary>
        /// These three are bare doubles with no unit type, unlike the sizes, rates and times above,
        /// so the type does not fix their units.
        /// </summary>
        public double FastRinse { get; set; }
        public double CausticRinse { get; set; }
        public double CausticFlowrate { get; set; }
    }
}
