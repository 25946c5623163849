/*
 * Holds differential pressures for up to five stages together with a collection of accompanying
 * messages.
 */
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ReverseOsmosisInterStateDPOutput
    {
        public DifferentialPressure DPStage1 { get; set; }
        public DifferentialPressure DPStage2 { get; set; }
        public DifferentialPressure DPStage3 { get; set; }
        public DifferentialPressure DPStage4 { get; set; }
        public DifferentialPressure DPStage5 { get; set; }
        public IEnumerable<Message> Message { get; set; }
    }
}
