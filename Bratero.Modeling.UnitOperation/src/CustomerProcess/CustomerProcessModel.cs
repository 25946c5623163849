/*
 * Models a process whose outlets are streams the user has specified, not streams computed from the
 * feed. The constructor deep-copies those streams and speciates each one that has enough data.
 * Solve gives them the target ids in order, adds trace hydrogen and carbonate where both are zero,
 * speciates any that are still unspeciated, and publishes them as the outputs. Validation requires
 * one to three inputs and as many target ids as specified streams.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Modeling.UnitOperation.Utilities;

namespace Bratero.Modeling.UnitOperation.CustomerProcess
{
    public class CustomerProcessModel : UnitModel
    {
        /// <summary>
        /// Trace proton and carbonate totals (as in StreamExt) that make a stream with neither
        /// speciable by hydrogen.
        /// </summary>
        private static readonly Bratero.Modeling.Species.Hydrogen MIN_H = new Bratero.Modeling.Species.Hydrogen(1E-15, Bratero.Modeling.Species.SpeciesSubunit.MassFraction);
        private static readonly Bratero.Modeling.Species.TotalCarbonate MIN_TOTALCARBONATE = new Bratero.Modeling.Species.TotalCarbonate(1E-13, Bratero.Modeling.Species.SpeciesSubunit.MilligramPerLiterAsCaCO3);

        /// <summary>
        /// These are working copies of the user's streams. Solve renames and speciates them in
        /// place and publishes this same collection, which is why DeepClone gives each clone its
        /// own copy.
        /// </summary>
        internal IEnumerable<Stream> StreamsSpecs { get; set; }
        internal CustomerProcessParameters Parameters { get; private set; }

        /// <summary>
        /// Cloning constructor
        /// </summary>
        private CustomerProcessModel(CustomerProcessModel model) : base(model)
        {
            // Only Parameters is copied here; DeepClone sets StreamsSpecs itself through the
            // initializer.
            Parameters = model.Parameters;
        }

        /// <summary>
        /// Normal constructor.
        /// </summary>
        /// <param name="unitOpId"></param>
        /// <param name="parameters"></param>
        /// <param name="controlLoops"></param>
        /// <param name="products"></param>
        public CustomerProcessModel(string unitOpId,
            CustomerProcessParameters parameters,
            IEnumerable<BaseControlLoop> controlLoops = null,
            params Product[] products) : base(unitOpId, products)
        {
            Parameters = parameters;
            ControlLoops = controlLoops;
            // Deep-cloned so that renaming and speciating never change the streams held in the
            // parameters.
            StreamsSpecs = parameters.InputStreams.DeepClone();
            // Only unspeciated streams with a vapor fraction below 1 are touched here.
            foreach (var stream in StreamsSpecs.Where(stream => !stream.IsSpeciated && stream.VaporFraction < 1))
            {
                // When both H and TotalCO3 are nonzero, speciation is by hydrogen. Otherwise it
                // falls back to pH, which needs a pH that is neither NaN nor zero and a nonzero M
                // alkalinity.
                if (stream.Conventional.H != Bratero.Modeling.Species.Hydrogen.Zero && stream.Conventional.TotalCO3 != Bratero.Modeling.Species.TotalCarbonate.Zero)
                {
                    stream.SpeciateByH();
                }
                else
                {
                    if (!double.IsNaN(stream.pH) && stream.pH != 0 && stream.Calculated.MAlkalinity != Bratero.Modeling.Species.MAlkalinity.Zero)
                    {
                        // Tells SpeciateBypH whether any P alkalinity is present.
                        bool alkalinity = stream.Calculated.PAlkalinity != Bratero.Modeling.Species.PAlkalinity.Zero;
                        stream.SpeciateBypH(default(Temperature), alkalinity, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Return a copy of this instance.  Intended for internal use only.
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            // Each clone gets its own stream copies, so solving one clone does not rename or
            // change another clone's outputs.
            return new CustomerProcessModel(this)
            {
                StreamsSpecs = StreamsSpecs.DeepClone()
            };
        }

        /// <summary>
        /// Solve this process based on what has been entered into the user form.  Intended for internal use only.
        /// </summary>
        /// <param name="targetStreamIds"></param>
        /// <param name="inStreams"></param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Bratero.Modeling.Streams.Stream> inStreams)
        {
            ClearOutput();
            // Between one and three input streams are accepted, but their contents are not used;
            // the outputs come only from StreamsSpecs.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, 1, 3);
            // Each specified stream takes the target id at the same position. The overridden
            // validation has already made sure the two counts match.
            int i = 0;
            foreach (var stream in this.StreamsSpecs)
            {
                stream.Id = targetStreamIds.ElementAt(i);
                i++;
                // This applies only when both values are zero; a stream with either value set
                // keeps what it has.
                if (stream.Conventional.TotalCO3 == Bratero.Modeling.Species.TotalCarbonate.Zero && stream.Conventional.H == Bratero.Modeling.Species.Hydrogen.Zero)
                {
                    stream.Conventional.H = MIN_H;
                    stream.Conventional.TotalCO3 = MIN_TOTALCARBONATE;
                }
                if (!stream.IsSpeciated) { stream.SpeciateByH();}
            }
            // The published outputs are the same objects as StreamsSpecs, so solving this instance
            // again reworks those same streams.
            this.OutputStreams = this.StreamsSpecs;
        }

        /// <summary>
        /// Override the validation because customer will define how many outputs.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="targetStreamIds"></param>
        /// <param name="inStreams"></param>
        /// <param name="modelTargetIds"></param>
        /// <param name="minInputStreams"></param>
        /// <param name="maxInputStreams"></param>
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
        {
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);

            // Checked after the base validation; a mismatch throws ArgumentException with both
            // counts.
            if (Parameters.InputStreams.Count() != targetStreamIds.Count())
            {
                throw new ArgumentException(
                    string.Format(ErrorStrings.StreamCountMismatch, targetStreamIds.Count(), Parameters.InputStreams.Count()));
            }
        }
    }
}
