using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Screen
{
    /// <summary>
    /// Model to handle Screen unit.
    /// Only _complete mass balance_ is done as for now to handle screens.
    /// Fractions are split based on recovery, moisture loss with solids removed, and solids removal.
    /// </summary>
    public class ScreenModel : UnitModel
    {
        #region Fields

        /// <summary>
        /// Input/design parameters for solid separator unit.
        /// This list doesn't include control parameter as they change with time
        /// </summary>
        protected ScreenInputParameters mParameters;

        #endregion

        #region Properties

        /// <summary>
        /// Output parameters of the unit.
        /// These will get calculated once unit is solved
        /// </summary>
        public ScreenOutputParameters Output { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Copy constructor - Solid separator unit
        /// <para></para>
        /// Used as base for deep clone
        /// </summary>
        /// <param name="original">Unit operation to be cloned/copied from</param>
        public ScreenModel(UnitModel original)
           : base(original)
        {
            // The parameters object is shared with the original, not copied, so a
            // control-parameter change on a clone also changes the original.
            mParameters = (original as ScreenModel)!.mParameters;
        }

        /// <summary>
        /// Constructor - Solid separator unit
        /// </summary>
        /// <param name="unitOpId">Identifier of the unit operation. This should be unique within the service/system</param>
        /// <param name="parameters">Design and input parameters for the solid separator unit</param>
        /// <param name="controlLoops">Control loops</param>
        /// <param name="products">Product streams of the unit operation</param>
        public ScreenModel(string unitOpId, ScreenInputParameters parameters,
                           IEnumerable<ControlLoop.BaseControlLoop>? controlLoops = null,
                           params Product[] products)
           : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        #endregion

        #region IUnitModel implementation

        /// <summary>
        /// Create a clone of the unit operation and return the IUnitModel
        /// </summary>
        /// <returns>Cloned instance of IUnitModel</returns>
        protected internal override UnitModel DeepClone()
        {
            return new ScreenModel(this);
        }

        /// <summary>
        /// Clear any existing output of the unit operation
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new ScreenOutputParameters();
        }

        /// <summary>
        /// Compute the outlet streams.
        /// </summary>
        /// <param name="targetStreamIds">Unique identifier(s) of outlet streams.</param>
        /// <param name="inStreams">Inlet stream(s) of the unit consisting of field and dose streams</param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Only the first inlet is used as the feed; it is cloned so that mixing and speciation
            // never alter the caller's stream.
            Stream feedStream = inStreams.FirstOrDefault()!.DeepClone();
            // Mix product/dose streams into the feed/stock stream
            if (Products.Any())
            {
                // Dose products are mixed in before speciation, so the pH-based speciation sees
                // the combined stream.
                feedStream = MixProducts(feedStream, Products, ProductStreams);
            }
            feedStream.SpeciateByH();

            List<Message> messages = [];
            // Water recovery is the complement of moisture loss, e.g. 5% moisture lost with the
            // solids gives 0.95 of the water to the overflow.
            Percentage waterRecovery = new Percentage(1 - mParameters.MoistureLossWithTSS[Percentage.Subunit.ratio], Percentage.Subunit.ratio);

            List<Stream> outletStreams = ScreenSplitter(feedStream, waterRecovery, mParameters.TSSRemoval);

            List<string> targetStreamIdList = targetStreamIds.ToList();

            // The first split outlet is the overflow and takes the first target id; a caller must
            // pass at least two target ids in that order.
            Stream overFlowStream = outletStreams.FirstOrDefault()!;
            overFlowStream.Id = targetStreamIdList[0];
            overFlowStream.SpeciateByH();

            // The last outlet is the underflow, which carries the removed solids and the lost
            // moisture.
            Stream undeflowStream = outletStreams.LastOrDefault()!;
            undeflowStream.Id = targetStreamIdList[1];
            undeflowStream.SpeciateByH();

            // Solids removed is the underflow TSS concentration times its mass rate, so it is the
            // solids mass leaving in the underflow, not the solids removed from the feed.
            Output.SolidsRemoved = undeflowStream.Nonconventional.TSS * undeflowStream.MassRate;

            OutputStreams = new Stream[] { overFlowStream, undeflowStream };
            Messages = messages;
        }

        /// <summary>
        /// Get the value of the control parameter
        /// </summary>
        /// <param name="parameterName">Name of control parameter of which value is to retrieved</param>
        /// <returns>Value of the control parameter</returns>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            return parameterName switch
            {
                nameof(ScreenInputParameters.TSSRemoval)
                    => mParameters.TSSRemoval[Percentage.Subunit.ratio],

                nameof(ScreenInputParameters.MoistureLossWithTSS)
                    => mParameters.MoistureLossWithTSS[Percentage.Subunit.ratio],

                _ => throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName)),
            };
        }

        /// <summary>
        /// Set the value of the control parameter
        /// </summary>
        /// <param name="parameterName">Name of control parameter of which value is to be set</param>
        /// <param name="value">Value of the control parameter</param>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(ScreenInputParameters.TSSRemoval):
                    // The value is read as a fraction in subunit One (0.9 means 90%), matching
                    // what GetControlParameterValue returns.
                    mParameters.TSSRemoval = new Percentage(value, Percentage.Subunit.ratio);
                    break;

                case nameof(ScreenInputParameters.MoistureLossWithTSS):
                    mParameters.MoistureLossWithTSS = new Percentage(value, Percentage.Subunit.ratio);
                    break;

                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        #endregion

        #region Private methods

        private List<Stream> ScreenSplitter(Stream feedStream, Percentage recovery, Percentage solidsRemovalPercentage)
        {
            // Every species not listed as a solid splits like water: recovery to the overflow and
            // the rest to the underflow.
            Dictionary<string, double[]> splits = GetSpeciesSplitFractions(feedStream, [recovery[Percentage.Subunit.ratio], (1 - recovery[Percentage.Subunit.ratio])], solidsRemovalPercentage, recovery);

            return ComponentSplitter(feedStream, [recovery[Percentage.Subunit.ratio], (1 - recovery[Percentage.Subunit.ratio])], splits).ToList();
        }

        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage solidsRemovalPercentage, Percentage recovery)
        {
            Dictionary<string, double[]> splits = [];



            // Solids reach the overflow only if they escape removal and also go with the recovered
            // water, e.g. 80% removal and 0.95 recovery gives 0.2 * 0.95 = 0.19 to the overflow
            // and 0.81 to the underflow.
            double solidsToOverflow = (1.0 - solidsRemovalPercentage[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio];
            double solidsToUnderflow = 1.0 - solidsToOverflow;
            // The four solid-phase species share one split; their split arrays sum to 1, so mass
            // is conserved.
            splits.Add("TSS", new [] { solidsToOverflow, solidsToUnderflow });
            splits.Add("SusBOD5", new [] { solidsToOverflow, solidsToUnderflow });
            splits.Add("SusCOD", new [] { solidsToOverflow, solidsToUnderflow });
            splits.Add("FOG", new [] { solidsToOverflow, solidsToUnderflow });

            // Species come from both conventional and nonconventional lists; ToDictionary throws
            // if the same short name appears in both.
            return (stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies))
                .ToDictionary(s => s.ShortName,
                    s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] :  defaultSplitFraction);
        }

        #endregion
    }
}
