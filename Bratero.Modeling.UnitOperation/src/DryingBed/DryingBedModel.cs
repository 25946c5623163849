using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using cOut = Bratero.Modeling.UnitOperation.Resources.ErrorStrings;

namespace Bratero.Modeling.UnitOperation.DryingBed
{
    /// <summary>
    /// Defines a DryingBed used to remove water and wash drying bed sludge.
    /// </summary>
    public class DryingBedInputParameters
    {
        /// <summary>
        /// Signifies the Drying Bed solids content.
        /// </summary>
        public Percentage SludgeSolids { get; set; }        
    }
    public class DryingBedModel : UnitModel
    {
        #region Properties 
        /// <summary>
        /// data containers for drying bed parameters
        /// </summary>
        protected DryingBedInputParameters mParameters;
        /// <summary>
        /// Output parameters of Drying Bed. These parameters are initialized after every solve.
        /// </summary>
        public DryingBedOutputParameters Output { get; set; }
        #endregion Properties       

        #region Constructors 
        /// <summary>
        /// Creates a new instance of the Drying Bed.
        /// </summary>
        public DryingBedModel(UnitModel original)
            : base(original)
        {
            // The clone shares the parameters object, so SetControlParameterValue on either model
            // changes SludgeSolids for both.
            this.mParameters = (original as DryingBedModel).mParameters;
        }

        /// <summary>
        /// Creates a new instance of the Drying Bed.
        /// </summary>
        /// <param name="unitOpId">The unique Id of the Drying Bed.</param>
        /// <param name="parameters">Parameters to do the solve.<see cref="DryingBedInputParameters"/></param>
        /// <param name="controlLoops">The control loop with which this unit operation is registered.</param>
        /// <param name="products">Stream consisting of additional chemistry added.</param>
        public DryingBedModel(string unitOpId, DryingBedInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) 
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            this.mParameters = parameters;
        }
        #endregion Constructors

        /// <summary>
        /// Gets a clone copy of model
        /// </summary>
        /// <returns>copy of model</returns>
        protected internal override UnitModel DeepClone()
        {
            return new DryingBedModel(this);
        }

        /// <summary>
        /// Resets Output so WaterLoss and SludgeSolids from an earlier solve cannot carry over.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new DryingBedOutputParameters();
        }

        /// <summary>
        /// Keeps the base stream-count and null checks, then also requires a positive sludge solids
        /// fraction, because CalculateDryingBed divides by it.
        /// </summary>
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
        {
            //Sets the default validation for number of Input and output streams
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);

            // Zero and negative values are both rejected here.
            if(mParameters.SludgeSolids <= Percentage.Zero)
            {
                throw new ArgumentException(string.Format(cOut.ValueShouldBeGreaterThanZero, "SludgeSolids"));
            }
        }

        /// <summary>
        /// Performs a solve using the supplied input stream.
        /// </summary>
        /// <param name="inStreams">Input streams.</param>
        /// <param name="targetStreamIds">Unique ids to assign to output streams</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            // Only the first inlet stream is used, and it is cloned so the caller's stream is
            // never modified.
            Stream sludgeInStream = inStreams.FirstOrDefault().DeepClone();

            List<Message> messages = new List<Message>();
            // With no suspended solids the solids-based split would give zero flow, so a fixed
            // split is used and an info message is recorded.
            var outStreams = sludgeInStream.Nonconventional.TSS <= TotalSuspendedSolids.Zero ? 
                CalculateDryingBedWithNoSeparation(sludgeInStream, messages) : CalculateDryingBed(sludgeInStream);

            List<string> targetIds = targetStreamIds.ToList();
            var sludgeOutStream = outStreams.FirstOrDefault();
            // The first split stream goes to the first target id and the last split stream to the
            // second. This matches the fractions passed to the splitters.
            sludgeOutStream.Id = targetIds[0];
            var sludgeInputStream = outStreams.LastOrDefault();
            sludgeInputStream.Id = targetIds[1];
            sludgeInputStream.SpeciateByH();

            if (sludgeInStream.Nonconventional.TSS > TotalSuspendedSolids.Zero)
            {
                // The pH is re-derived from M-alkalinity in ppm as CaCO3 only when solids were
                // present, using a log-linear fit. For example, 100 ppm gives 1.70504 × 2 +
                // 4.44295 ≈ 7.85.
                double pH = 1.70504 * Math.Log10(sludgeInputStream.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) + 4.44295;
                sludgeInputStream.pH = pH;
                sludgeInputStream.SpeciateBypH();
            }
            // The first stream is reset to water at the inlet temperature with a quality of 1, so
            // its mass rate is reported as the water loss.
            Steam97 waterSteam = new Steam97(sludgeInStream.Temperature, 1);
            sludgeOutStream.Initialize(waterSteam);
            Output.WaterLoss = sludgeOutStream.MassRate;
            // The output order is the reverse of the target-id assignment. Index 0 is the stream
            // that took the second target id.
            OutputStreams = new[] { sludgeInputStream, sludgeOutStream };
            Messages = messages;
        }

        private IEnumerable<Stream> CalculateDryingBed(Stream sludgeInStream)
        {
            // Solids mass rate = TSS × inlet mass rate. For example, 2% of 100 kg/h gives 2 kg/h.
            MassRate solidsDischarge = sludgeInStream.Nonconventional.TSS * sludgeInStream.MassRate;
            // The sludge flow that carries those solids at the set solids content. For example, 2
            // kg/h / 0.2 = 10 kg/h.
            MassRate sludgeFlow = solidsDischarge / mParameters.SludgeSolids[0];
            // The fraction of inlet mass leaving as sludge. With the numbers above it is 10 / 100
            // = 0.1, and the split below becomes 0.9 and 0.1.
            Percentage solidsContent = new Percentage((sludgeFlow / sludgeInStream.MassRate), 0);

            // Every species is sent to the second output with ratio {0, 1}, so the first output
            // carries none of the dissolved or nonconventional species.
            Dictionary<string, double[]> speciesRatio = sludgeInStream.Conventional.AllSpecies
                .Concat(sludgeInStream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName, s => new double[] { 0.0, 1.0 });
            Output.SludgeSolids = solidsDischarge;
            return UnitModel.ComponentSplitter(sludgeInStream, new double[] { 1 - solidsContent[0], solidsContent[0] }, speciesRatio);
        }

        private IEnumerable<Stream> CalculateDryingBedWithNoSeparation(Stream stream, List<Message> messages)
        {
            messages.Add(new Message(MessageType.Info, cOut.Warn_NoSolidsInInletStream));
            // A fixed 0.01% of the flow goes to the first stream and the rest to the second.
            Percentage ratio = new Percentage(0.01, Percentage.Subunit.percent);
            return UnitModel.Split(stream, new double[] { ratio[0], 1 - ratio[0] });
        }

        /// <summary>
        /// SludgeSolids is the only parameter exposed to control loops. Any other name throws.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            if (parameterName == "SludgeSolids")
            {
                return mParameters.SludgeSolids[0];
            }
            else
            {
                throw new NotSupportedException(string.Format(cOut.ParameterNotSupported, parameterName));
            }
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            if (parameterName == "SludgeSolids")
            {
                // The value is taken as a fraction with subunit 0, the same unit
                // GetControlParameterValue reads back.
                mParameters.SludgeSolids = new Percentage(value, 0);
            }
            else
            {
                throw new NotSupportedException(string.Format(cOut.ParameterNotSupported, parameterName));
            }
        }
    }

    /// <summary>
    /// Parameters that are calculated after drying bed model solve.
    /// </summary>
    public class DryingBedOutputParameters
    {
        /// <summary>
        /// Gets amount of water loss.
        /// </summary>
        public MassRate WaterLoss { get; set; }

        public MassRate SludgeSolids { get; set; }
    }
}
