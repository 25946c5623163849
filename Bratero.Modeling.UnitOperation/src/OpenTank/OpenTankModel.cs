/*
 * Passes the first inlet stream through, mixing in any configured products, re-speciating it by
 * enthalpy and giving it the first target id as the single outlet. It has no parameters of its
 * own.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.OpenTank
{
    /// <summary>
    /// Represents an open tank unit.
    /// </summary>
    public class OpenTankModel : UnitModel
    {
        public OpenTankModel(UnitModel original) : base(original)
        {
        }

        public OpenTankModel(string unitOpId, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
        }

        protected internal override UnitModel DeepClone() => new OpenTankModel(this);

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ValidateSolveInputs(this, targetStreamIds, inStreams: inStreams, modelTargetIds: targetStreamIds);
            // Only the first inlet stream is used, and any further inlets are ignored.
            var in1 = inStreams.FirstOrDefault().DeepClone();

            if (Products.Any())
            {
                in1 = MixProducts(in1, Products, ProductStreams);
            }

            in1.SpeciateByH();
            // The outlet takes the first target id, and any extra target ids are ignored.
            in1.Id = targetStreamIds.FirstOrDefault();

            OutputStreams = [in1];
        }
    }
}
