using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Represents the source of any pre-configured <seealso cref="Stream"/> to be referenced.
    /// </summary>
    public class InletModel : UnitModel
    {
        /// <summary>
        /// Kept as a private deep copy so later edits to the caller's stream do not change this
        /// inlet.
        /// </summary>
        internal Stream StreamSpecs { get; set; }

        private InletModel(InletModel model)
            : base(model)
        {
        }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InletModel"/> class.
        /// </summary>
        /// <param name="unitOpId">The unit op identifier.</param>
        /// <param name="specs">The specs.</param>
        /// <param name="controlLoop">The optional control loop.</param>
        public InletModel(string unitOpId, Stream specs, IControlLoop controlLoop = null)
            : base(unitOpId, new Product[]{})
        {
            ControlLoop = controlLoop;
            StreamSpecs = specs.DeepClone();

            // Speciation is attempted only for unspeciated streams that are not fully vapor, since
            // the water chemistry applies to the liquid.
            if (!StreamSpecs.IsSpeciated && StreamSpecs.VaporFraction < 1)
            {
                // pH speciation needs a real, nonzero pH and a nonzero M-alkalinity; NaN or 0 pH
                // means the value was not provided.
                if (!double.IsNaN(StreamSpecs.pH) && StreamSpecs.pH != 0 && StreamSpecs.Calculated.MAlkalinity != Species.MAlkalinity.Zero)
                {
                    StreamSpecs.SpeciateBypH();
                }
                else if ((StreamSpecs.Conventional.H != Species.Hydrogen.Zero) && (StreamSpecs.Conventional.TotalCO3 != Species.TotalCarbonate.Zero))
                {
                    StreamSpecs.SpeciateByH();
                }
            }
        }

        #endregion

        #region Methods: Protected internal

        /// <summary>
        /// Creates a deep clone of the current <see cref="UnitModel"/> object.
        /// </summary>
        /// <returns>
        /// An <see cref="UnitModel"/> that is a deep clone of the current object.
        /// </returns>
        protected internal override UnitModel DeepClone()
        {
            // The specs are cloned again so the copy and the original never share a mutable
            // stream.
            return new InletModel(this) { StreamSpecs = StreamSpecs.DeepClone() };
        }

        /// <summary>
        /// The core functionality for solving a <see cref="UnitModel"/>.
        /// </summary>
        /// <param name="targetStreamIds">The stream identifiers to be targeted.</param>
        /// <param name="inStreams">The incoming streams to be used for the calculation.</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            Stream controlStream = null;
            // Only the first target id is used; an inlet produces exactly one stream.
            StreamSpecs.Id = targetStreamIds.ElementAt(0);

            if (ControlLoop != null)
                controlStream = inStreams.FirstOrDefault(s => s.Id == ControlLoop.ControlStreamId);
            if (ControlLoop != null)
            {
                bool speciateByPh = false;
                if (controlStream != null)
                {
                    var value = controlStream.GetData(ControlLoop.ControlParameter);
                    StreamSpecs.SetData(ControlLoop.ControlParameter, value);
                    switch (ControlLoop.ControlParameter)
                    {
                        // Mass and volume rates are kept consistent through density whenever
                        // either is the controlled value.
                        case "VolumeRate": StreamSpecs.MassRate = StreamSpecs.VolumeRate * StreamSpecs.Calculated.Density; break;
                        case "MassRate": StreamSpecs.VolumeRate = StreamSpecs.MassRate / StreamSpecs.Calculated.Density; break;
                        case "pH":
                        // A controlled pH or alkalinity means the stream must be speciated from pH
                        // rather than from hydrogen.
                        case "MAlkalinity": speciateByPh = true; break;
                    }
                }

                // As we can only set the inlet stream control parameter we need to speciate the stream and update the speciated values in the control loop function
                if (!StreamSpecs.IsSpeciated)
                {
                    if (speciateByPh)
                    {
                        StreamSpecs.SpeciateBypH();
                    }
                    else
                    {
                        StreamSpecs.SpeciateByH();
                    }
                }
            }
            // A clone is output so downstream changes do not alter the stored specs used on the
            // next iteration.
            OutputStreams = new[] {StreamSpecs.DeepClone()};
        }

        #endregion
    }
}
