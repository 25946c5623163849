/*
 * Carries one DifferentialPressure per stage for five stages, together with a sequence of Message
 * objects returned alongside them.
 */
using System.Collections.Generic;
using Bratero.Modeling.UnitOperation;
using Velrirel.Numerics.SI;

namespace ROTrainNormalizationCalculations
{
    public class ROInterStateDPOutput
    {
        public DifferentialPressure DPStage1 { get; set; }
        public DifferentialPressure DPStage2 { get; set; }
        public DifferentialPressure DPStage3 { get; set; }
        public DifferentialPressure DPStage4 { get; set; }
        public DifferentialPressure DPStage5 { get; set; }
        public IEnumerable<Message> Message { get; set; }
    }
}
