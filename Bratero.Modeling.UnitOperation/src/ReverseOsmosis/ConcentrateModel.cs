/*
 * Solves a concentrate stream from a single feed. The first inlet is cloned and speciated,
 * products other than the pH product are mixed in, and the result becomes the one output stream,
 * named by the first target id. From its volume rate and the recovery in the shared parameter, the
 * model back-calculates a feed flow. It then either records a calcium warning or runs the dosage
 * curves and the product recommendation helper, filling Output. Output, Messages and OutputStreams
 * are replaced on every Solve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ConcentrateModel : UnitModel
    {
        private readonly ReverseOsmosisParameter parameter;

        public ConcentrateModel(UnitModel original) : base(original)
        {
            // The parameter is copied only when the original is a ConcentrateModel; any other
            // UnitModel leaves it null.
            parameter = (original as ConcentrateModel)?.parameter;
        }

        public ConcentrateModel(string unitOpId, ReverseOsmosisParameter parameter, 
                                    IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            this.parameter = parameter;
        }

        public ReverseOsmosisModelOutput Output { get; set; }

        protected internal override UnitModel DeepClone()
        {
            // Clones are built as ConcentrateModel and keep this type and its parameter field.
            return new ConcentrateModel(this);
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            var feedStream = inStreams.FirstOrDefault().DeepClone();
            feedStream.SpeciateStream();

            var messages = new List<Message>();
            Output = new ReverseOsmosisModelOutput();

            // Products named as the pH product are left out of this mix. If no other products
            // remain, the feed is not passed through MixProducts.
            var notPHProduct = Products.Where(x => !x.Name.Equals(parameter.pHProductName)); 
            if (notPHProduct.Any())
            {
                feedStream = MixProducts(feedStream, notPHProduct, ProductStreams);
            }

            var screenIds = targetStreamIds.ToList();

            var outStreams = new List<Stream>() { feedStream };

            // strcik stream speciation
            var concenStream = outStreams[0];
            // outStreams[0] is the feedStream object itself, so this rename and the ROSpeciateByH
            // call below also change feedStream, whose mass and volume rates are read later.
            concenStream.Id = screenIds[0];

            concenStream.ROSpeciateByH();

            // Flow is back-calculated from the concentrate volume: with recovery 75% the ratio is
            // 0.75, and 10 units of concentrate give 10 / 0.25 = 40. The formula needs a ratio
            // below 1.
            var feedFlowRate = feedStream.VolumeRate / (1 - parameter.Recovery[Percentage.Subunit.ratio]);

            // Get DosageWarnings
            var dosageWarningsMessages = GetDosageWarnings(feedStream);

            // stop calculation if warning exist.
            if (dosageWarningsMessages.Any())
            {
                // With a warning, the dosage and recommendation step is skipped, so
                // RecommendedProducts and DefaultProductDosage keep the values of a fresh output
                // object, while ConcentrateFlowRate is still set.
                messages.AddRange(dosageWarningsMessages);
            } 
            else
            {
                var doseCurves = new ReverseOsmosisDosageCurves(parameter.SystemType, concenStream, parameter.Recovery);
                Dosage totalProductDosage = doseCurves.CalcTotalDosage("PC1638T");
                // The total dosage for the named product is scaled by the feed mass rate to give
                // the mass rate passed to the helper.
                MassRate totalFeedFlowMassRate = totalProductDosage * feedStream.MassRate;

                var recommendedProducts =
                    ROProductRecommendationHelper.GetRecommenedProduct(
                        concenStream,
                        parameter.SystemType,
                        totalProductDosage,
                        totalFeedFlowMassRate,
                        feedFlowRate);

                Output.RecommendedProducts = recommendedProducts;
                // The default product's dosage is recalculated from the same curves built on the
                // concentrate stream.
                Output.DefaultProductDosage = doseCurves.CalcTotalDosage(recommendedProducts.DefaultProduct);
            }

            Output.ConcentrateFlowRate = concenStream.VolumeRate;
            

            OutputStreams = outStreams;
            Messages = messages;
        }

        /// <summary>
        /// Returns an empty list unless the system type is CWI and feed calcium is zero or below.
        /// </summary>
        private List<Message> GetDosageWarnings(Stream feedStream)
        {
            var messages = new List<Message>();

            // condition if stream Ca conc is <= 0, and SystemType is CWI then stop
            if (parameter.SystemType == SystemTypes.CWI && feedStream.Conventional.Ca <= Calcium.Zero)
            {
                messages.Add(new Message(MessageType.Warn, Resources.ErrorStrings.RODosageFailureMissingCalcium));
            }

            return messages;
        }
    }
}
