/*
 * Models a stirred tank reactor that treats one feed stream in a fixed sequence. First, every
 * product except the pH product is mixed in and the stream is speciated. Next, part of HSP2 and
 * tagHSP2 is moved into TSS by an adsorption fraction that depends on iron, and FePO4 and iron
 * hydroxide precipitation adjust the chemistry. DegasificationHelper then splits the stream into
 * outlet and discharge streams, and only the outlet is dosed toward the pH setpoint. Solve writes
 * intermediate and final values into Output as it goes.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.Properties;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Speciation;

namespace Bratero.Modeling.UnitOperation.StirredTankReactor
{
    public class StirredTankReactorModel : UnitModel
    {
        /// <summary>
        /// Clones built by the copy constructor hold this same object, because the class reference
        /// is copied, so a value set on one model is seen by all of them.
        /// </summary>
        private StirredTankReactorParameters mParameters;
        public StirredTankReactorModelOutput Output { get; set; }
        /// <summary>
        /// Upper limit, in percent, for the HSP2 adsorption fraction computed in Solve.
        /// </summary>
        private const double MAXIMUM_HSP2_ADSORPTION = 30.0;
        /// <summary>
        /// Percent of adsorption per ppm of total iron: 5 ppm gives 14.433 percent, while 12 ppm
        /// gives 34.64 and is capped at 30.
        /// </summary>
        private const double TOTALFe_HSP2_COEFFICIENT = 2.8866;
        /// <summary>
        /// Fraction of feed Fe3 left in solution when ResidualFe3InOutput is zero, so 2 percent is
        /// kept.
        /// </summary>
        private const double RESIDUALFe_INOUTPUT_PERCENTAGE = 0.02;

        /// <summary>
        /// If original is not a StirredTankReactorModel, the as-cast yields null and reading
        /// mParameters throws; Output is not carried over.
        /// </summary>
        public StirredTankReactorModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as StirredTankReactorModel).mParameters;
        }

        public StirredTankReactorModel(string unitOpId, StirredTankReactorParameters parameters, IEnumerable<Bratero.Modeling.UnitOperation.ControlLoop.BaseControlLoop> controlLoops = null, params Bratero.Modeling.Streams.Product[] products) : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        internal protected override UnitModel DeepClone()
        {
            return new StirredTankReactorModel(this);
        }

        /// <summary>
        /// Each step works on the stream left by the previous one, so the order matters:
        /// adsorption, for example, is based on iron before any iron is precipitated.
        /// </summary>
        internal protected override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            this.ClearOutput();

            this.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Only the first incoming stream is used, and every later step acts on the object
            // DeepClone returns.
            var feedStream = inStreams.FirstOrDefault().DeepClone();
            var message = new List<Message>();

            Output = new StirredTankReactorModelOutput();
            // The pH product is held back so that AdjustpH can dose it separately after
            // degasification.
            var prod = Products.Where(x => !x.Name.Equals(mParameters.pHProductName));

            if (prod.Any())
            {
                feedStream = MixProducts(feedStream, prod, ProductStreams);
            }

            feedStream.SpeciateByH();

            // Records the feed after mixing and speciation, before adsorption, precipitation and
            // degasification change it.
            Output.FeedStream = feedStream.DeepClone();

            //Calculate the total TSS.

            Output.HSP2Adsortption = new Percentage(Math.Min(MAXIMUM_HSP2_ADSORPTION, feedStream.Calculated.TotalFe[SpeciesSubunit.Ppm] * TOTALFe_HSP2_COEFFICIENT), Percentage.Subunit.percent);
            // With a 30 percent fraction, 100 ppm HSP2 and 20 ppm tagHSP2 add 36 ppm to TSS. The
            // next two statements then lower them to 70 and 14 ppm, so the residual is 84 ppm.
            feedStream.Nonconventional.TSS = new TotalSuspendedSolids(feedStream.Nonconventional.TSS[SpeciesSubunit.Ppm]
                                                     + (feedStream.Nonconventional.HSP2[SpeciesSubunit.Ppm] * Output.HSP2Adsortption[Percentage.Subunit.ratio])
                                                     + (feedStream.Nonconventional.tagHSP2[SpeciesSubunit.Ppm] * Output.HSP2Adsortption[Percentage.Subunit.ratio]), SpeciesSubunit.Ppm);
            //Update hsp2 with reduced mass.
            feedStream.Nonconventional.HSP2 = feedStream.Nonconventional.HSP2
                                                     - (feedStream.Nonconventional.HSP2 * Output.HSP2Adsortption[Percentage.Subunit.ratio]);

            feedStream.Nonconventional.tagHSP2 = feedStream.Nonconventional.tagHSP2
                                                      - (feedStream.Nonconventional.tagHSP2 * Output.HSP2Adsortption[Percentage.Subunit.ratio]);

            Output.ResidualHSP2 = new HSP2(feedStream.Nonconventional.HSP2[SpeciesSubunit.Ppm] + feedStream.Nonconventional.tagHSP2[SpeciesSubunit.Ppm], SpeciesSubunit.Ppm);

            //Precipitate only PO4
            PrecipitateFePO4(feedStream);

            //Cleanup the Iron.
            PrecipitateFeOH(feedStream, message);

            //***************** Degasification ********************
            List<string> outputStreamIds = targetStreamIds.ToList();

            // The first stream returned is treated as the outlet and the last as the discharge.
            var result = DegasificationHelper.DoDegasification(feedStream, mParameters.WaterLoss, mParameters.CO2Removal);

            var outStream = result.FirstOrDefault();
            outStream.SpeciateByH();

            var dischargeStream = result.LastOrDefault();
            // targetStreamIds needs at least two ids, with the second naming the discharge and the
            // first the outlet; fewer ids make this indexing throw.
            dischargeStream.Id = outputStreamIds[1];

            dischargeStream.SpeciateByH();

            //***************** pH Adjust ********************
            bool isThereAnypHProduct = !string.IsNullOrEmpty(mParameters.pHProductName);
            Dictionary<string, double> pHProductDosage = new Dictionary<string, double>();
            // Without a configured pH product name, the outlet keeps the pH it has after
            // degasification.
            if (isThereAnypHProduct)
            {
                outStream = AdjustpH(outStream, message, pHProductDosage, mParameters.pHSetpoint);
            }

            outStream.Id = outputStreamIds[0];

            Output.OutletTSS = outStream.Calculated.TotalTSS;
            Output.OutletFlow = outStream.VolumeRate;

            OutputStreams = new[] { outStream, dischargeStream };
            Messages = message;
        }

        /// <summary>
        /// Re-speciates at the pH setpoint with overrides built only from precipitation entries
        /// marked FePO4; if there are none, the stream is left as it is.
        /// </summary>
        private void PrecipitateFePO4(Stream feedStream)
        {
            IEnumerable<PrecipitationParameters> speciesToPrecipitate = mParameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == Modeling.Streams.PrecipitableSpecies.FePO4);

            if (speciesToPrecipitate != null && speciesToPrecipitate.Any())
            {
                feedStream.SpeciateByH(overrides: UnitModel.GetSpeciesModification(speciesToPrecipitate), pH: mParameters.pHSetpoint);
            }
        }

        /// <summary>
        /// Removes ferric iron above a residual level, records it as precipitate, adds H in
        /// proportion and re-speciates.
        /// </summary>
        private void PrecipitateFeOH(Stream feedStream, List<Message> message)
        {
            FerricIron residualFe;
            int feFormulaID = 20310;

            // A non-zero configured residual wins; zero falls back to 2 percent, so 50 mg/L of Fe3
            // keeps 1 and leaves 49 to remove.
            if (mParameters.ResidualFe3InOutput != FerricIron.Zero)
            {
                residualFe = mParameters.ResidualFe3InOutput;
            }
            else
            {
                residualFe = feedStream.Conventional.Fe3 * RESIDUALFe_INOUTPUT_PERCENTAGE;
            }

            FerricIron iron = feedStream.Conventional.Fe3 - residualFe;
            if (iron > FerricIron.Zero)
            {
                // The removed iron is scaled by 1.91324, so 49 mg/L gives about 93.75, which is
                // added to any amount already stored under feFormulaID.
                double precipitateFe = 1.91324 * iron[SpeciesSubunit.MilligramPerLiter];

                if (feedStream.Conventional.PrecipitatedSpecies.ContainsKey(feFormulaID))
                {
                    feedStream.Conventional.PrecipitatedSpecies[feFormulaID] = precipitateFe + feedStream.Conventional.PrecipitatedSpecies[feFormulaID];
                }
                else
                {
                    feedStream.Conventional.PrecipitatedSpecies.Add(feFormulaID, precipitateFe);
                }

                //Remove Fe and reduce H.
                double reduceH = iron[SpeciesSubunit.Ppm] * 0.05372;

                // H rises by 0.05372 per ppm of removed iron, about 2.63 ppm for 49 ppm, before
                // speciation runs again.
                feedStream.Conventional.Fe3 = residualFe;
                feedStream.Conventional.H = new Hydrogen(feedStream.Conventional.H[SpeciesSubunit.Ppm] + reduceH, SpeciesSubunit.Ppm);
                feedStream.SpeciateByH();
            }
            else
            {
                // Reached when the configured residual is at or above the feed Fe3; the stream is
                // unchanged, and a warning is added only if some Fe3 is present.
                if (feedStream.Conventional.Fe3 > FerricIron.Zero)
                {
                    message.Add(new Message(MessageType.Warn, Bratero.Modeling.UnitOperation.Properties.Resources.ResidualFeConcentationHigh));
                }
            }
        }

        /// <summary>
        /// Mixes in the dose pHHelper returns only when it is non-null and non-zero; otherwise the
        /// stream comes back unchanged and the pH fields of Output are not assigned.
        /// </summary>
        private Stream AdjustpH(Stream feedStream, List<Message> messages, Dictionary<string, double> pHProductDosage, double pHsetpoint)
        {
            var resultpH = pHHelper.GetpHDosage(Products, pHsetpoint, mParameters.pHProductName, feedStream, messages);
            if (resultpH.pHProduct != null && resultpH.pHProduct.Dosage != Dosage.Zero)
            {
                feedStream = MixProducts(feedStream, new List<Product>() { resultpH.pHProduct }, ProductStreams);
                Output.pHProductDosage = resultpH.pHProduct.Dosage;
                Output.pHProductUsage = resultpH.pHProduct.MassRate;
                // Dosages accumulate per product name in ppm across calls that share the
                // dictionary.
                if (pHProductDosage.ContainsKey(mParameters.pHProductName))
                {
                    pHProductDosage[mParameters.pHProductName] = pHProductDosage[mParameters.pHProductName] + resultpH.pHProduct.Dosage[SpeciesSubunit.Ppm];
                }
                else
                {
                    pHProductDosage.TryAdd(mParameters.pHProductName, resultpH.pHProduct.Dosage[SpeciesSubunit.Ppm]);
                }
                feedStream.SpeciateByH();
            }
            return feedStream;
        }

        /// <summary>
        /// CO2Removal and WaterLoss are reported as ratios; any other name throws
        /// NotSupportedException.
        /// </summary>
        internal protected override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(StirredTankReactorParameters.pHSetpoint):
                    return mParameters.pHSetpoint;
                case nameof(StirredTankReactorParameters.CO2Removal):
                    return mParameters.CO2Removal[Velrirel.Numerics.SI.Percentage.Subunit.ratio];
                case nameof(StirredTankReactorParameters.WaterLoss):
                    return mParameters.WaterLoss[Velrirel.Numerics.SI.Percentage.Subunit.ratio];
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Writes straight into the shared parameters object, so the next Solve, and any clone,
        /// uses the new value.
        /// </summary>
        internal protected override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(StirredTankReactorParameters.pHSetpoint):
                    mParameters.pHSetpoint = value;
                    break;
                case nameof(StirredTankReactorParameters.CO2Removal):
                    mParameters.CO2Removal = new Velrirel.Numerics.SI.Percentage(value);
                    break;
                case nameof(StirredTankReactorParameters.WaterLoss):
                    mParameters.WaterLoss = new Velrirel.Numerics.SI.Percentage(value);
                    break;
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

    }
}
