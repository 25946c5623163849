/*
 * Models an activated-sludge unit that takes one inlet stream, optionally blended with products,
 * and produces a treated-water outlet and a waste-sludge outlet. Solve first resets Output, then
 * checks the feed and adds warnings. If the feed has no COD, it does a near-total pass-through
 * split. Otherwise CalculateASPWithRemoval runs ASPProcessCalculations, builds per-species split
 * fractions with GetSpeciesSplitFractions, and splits the feed by component. It then overwrites
 * the outlet concentrations, pH and dissolved oxygen, and fills Output. The input parameters are
 * shared with clones made through the copy constructor, and the removal path can write back into
 * them.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.ASP
{
    public class ASPModel : UnitModel
    {
        #region "Parameters"

        /// <summary>
        /// Design and operating inputs for the calculator. The copy constructor carries the same
        /// reference over to clones.
        /// </summary>
        protected ASPInputParameters mParameters = null;

        #endregion

        /// <summary>
        /// Results of the last removal-path solve. ClearOutput replaces it with an empty instance,
        /// and only CalculateASPWithRemoval fills it.
        /// </summary>
        public ASPOutputParameters Output { get; set; }
        
        /// <summary>
        /// Copy constructor used by DeepClone. The cast expects original to be an ASPModel, and the
        /// parameter reference is reused rather than rebuilt.
        /// </summary>
        public ASPModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as ASPModel).mParameters;
        }

        /// <summary>
        /// controlLoops may be omitted, leaving ControlLoops null. The products are passed to the
        /// base and later mixed into the feed by Solve.
        /// </summary>
        public ASPModel(string unitOpId, ASPInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
        {
            this.ControlLoops = controlLoops;
            this.mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new ASPModel(this);
        }

        /// <summary>
        /// Solve calls this first, so a new Output exists before the removal path writes to it.
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            this.Output = new ASPOutputParameters();
        }
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            //Clear output
            ClearOutput();

            // check if valid solve inputs
            base.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Only the first inlet stream is used, and it is taken through DeepClone before any
            // changes are made.
            Stream feedStream = inStreams.FirstOrDefault().DeepClone();
            List<Message> messages = new List<Message>();
            IEnumerable<Product> products = this.Products;

            // Products are mixed in only when at least one is configured. Otherwise the cloned
            // feed is used unchanged.
            if (products.Any())
            {
                //Mix all products
                feedStream = UnitModel.MixProducts(feedStream, products, this.ProductStreams);
            }
            // Speciation runs before the Calculated BOD5 and COD values are compared below.
            feedStream.SpeciateByH();
            // A BOD5 above COD in ppm is treated as inconsistent. The warning is kept, and SolCOD
            // is raised to the BOD5 value so later COD-based steps see at least that much.
            if (feedStream.Calculated.BOD5 > BiologicalOxygenDemand5Day.Zero && (feedStream.Calculated.BOD5[SpeciesSubunit.Ppm] > feedStream.Calculated.COD[SpeciesSubunit.Ppm]))
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_ASP_BODGreaterThanCOD));
                feedStream.Nonconventional.SolCOD = new SolubleChemicalOxygenDemand(feedStream.Calculated.BOD5[SpeciesSubunit.Ppm], SpeciesSubunit.Ppm);
            }
            // FOG above 1 mg/L only raises a warning. The removal path later sets FOG to zero
            // before splitting.
            if (feedStream.Nonconventional.FOG > new FatsOilsGrease(1, SpeciesSubunit.MilligramPerLiter))
            {
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_ASP_HighFOGInFeed));
            }

           
            Stream treatedWaterStream;
            Stream wasteWaterStream;
            // With zero or negative COD there is nothing for the biological calculation to use, so
            // the feed is split without treatment and a warning is added.
            if (feedStream.Calculated.COD <= ChemicalOxygenDemand.Zero)
            {
                CalculateASPWithNoRemoval(feedStream, out treatedWaterStream, out wasteWaterStream);
                messages.Add(new Message(MessageType.Warn, ErrorStrings.Warn_ASP_NoCODInInlet));
            }
            else
            {
                CalculateASPWithRemoval(feedStream, messages, out treatedWaterStream, out wasteWaterStream);
            }

            // targetStreamIds must hold at least two ids. The first names the treated-water outlet
            // and the second names the waste outlet, in that order.
            var streamIds = targetStreamIds.ToList();
            treatedWaterStream.Id = streamIds[0];
            wasteWaterStream.Id = streamIds[1];

            Messages = messages;
            OutputStreams = new List<Stream> { treatedWaterStream, wasteWaterStream };
        }

        /// <summary>
        /// Pass-through case. 99.99% of the feed goes to treated water and 0.01% to waste, with no
        /// change in composition, and both outlets are re-speciated.
        /// </summary>
        private static void CalculateASPWithNoRemoval(Stream feedStream, out Stream treatedWaterStream, out Stream wasteWaterStream)
        {
            Percentage recovery = new Percentage(0.9999, Percentage.Subunit.ratio);
            List<Stream> waterStreams = UnitModel.Split(feedStream, new[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }).ToList();
            treatedWaterStream = waterStreams[0];
            treatedWaterStream.SpeciateByH();
            wasteWaterStream = waterStreams[1];
            wasteWaterStream.SpeciateByH();
            return;
        }

        /// <summary>
        /// Removal path. It derives recovery and efficiencies from the calculator results, splits
        /// the feed by species, then overwrites the individual outlet concentrations with
        /// calculated values and fills Output.
        /// </summary>
        private void CalculateASPWithRemoval(Stream feedStream, List<Message> messages, out Stream treatedWaterStream, out Stream wasteWaterStream)
        {
            //Calculation process:
            var aspCalculator = new ASPProcessCalculations(mParameters, messages);
            // The calculator receives the same messages list, and any messages it exposes
            // afterwards are appended to that list.
            aspCalculator.Calculate(feedStream);
            if (aspCalculator.Messages != null)
                messages.AddRange(aspCalculator.Messages);

            // A negative wasting flow is reported as an error, but the calculation continues.
            if (aspCalculator.SludgeWastingFlow < VolumeRate.Zero)
            {
                messages.Add(new Message(MessageType.Error, ErrorStrings.Error_ASP_NegativeFlow));
            }

            // The inlet BOD is the larger of the measured BOD5 and COD divided by the bCOD/BOD
            // ratio. For example, with BOD5 0.0003, COD 0.0006 and a ratio of 1.6, 0.0006/1.6 =
            // 0.000375 is used.
            double bodInInlet = feedStream.Calculated.BOD5[SpeciesSubunit.MassFraction] > feedStream.Calculated.COD[SpeciesSubunit.MassFraction] / mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio]
                ? feedStream.Calculated.BOD5[SpeciesSubunit.MassFraction]
                : feedStream.Calculated.COD[SpeciesSubunit.MassFraction] / mParameters.InfluentbCODByBOD[Percentage.Subunit.ratio];

            // Efficiency is the inlet BOD minus the assumed soluble effluent BOD, divided by the
            // inlet BOD. A zero inlet BOD makes this a division by zero.
            Percentage BODRemovalEfficiency = new Percentage((bodInInlet - aspCalculator.AssumeSBODe[SpeciesSubunit.MassFraction]) / bodInInlet, Percentage.Subunit.ratio);
            // When nitrification uses less alkalinity than the influent can spare above the
            // minimum, the minimum effluent alkalinity is raised to what remains. This writes into
            // the shared parameters, so the new value carries over to later solves that use them.
            if (aspCalculator.AlkalinityUsedForNitrification < aspCalculator.InfluentAlkalinity - mParameters.MinimumEffluentAlkalinity[SpeciesSubunit.MassFraction])
            {
                mParameters.MinimumEffluentAlkalinity = new MAlkalinity(aspCalculator.InfluentAlkalinity - aspCalculator.AlkalinityUsedForNitrification, SpeciesSubunit.MilligramPerLiterAsCaCO3);
            }

            // Recovery is the share of feed mass that does not leave as wasted sludge. For
            // example, a feed of 1000 and sludge of 20 in the same units gives 0.98 to treated
            // water.
            Percentage recovery = new Percentage(1 - aspCalculator.SludgeWastingMassRate / feedStream.MassRate, Percentage.Subunit.ratio);
            // This capture efficiency, based on MLSS, is only reported. The split uses its own
            // version based on feed TSS.
            Percentage solidCaptureEfficiency = new Percentage(1 - mParameters.EffluentTSS / mParameters.MLSS, Percentage.Subunit.ratio);
            // FOG is zeroed before the split, so neither outlet carries any.
            feedStream.Nonconventional.FOG = FatsOilsGrease.Zero;

            Dictionary<string, double[]> speciesSplitFraction = GetSpeciesSplitFractions(feedStream,
                                                                                         new double[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] },
                                                                                         recovery,
                                                                                         BODRemovalEfficiency);


            // Element 0 of each split pair goes to treated water and element 1 to waste, matching
            // the order of the recovery array.
            List<Stream> waterStreams = UnitModel.ComponentSplitter(feedStream, 
                                                                    new double[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] },
                                                                    speciesSplitFraction).ToList();
            treatedWaterStream = waterStreams[0];
            treatedWaterStream.SpeciateByH();
            wasteWaterStream = waterStreams[1];
            wasteWaterStream.SpeciateByH();
            // Both outlets get the same effluent alkalinity from the calculator.
            treatedWaterStream.Calculated.MAlkalinity = new MAlkalinity(aspCalculator.EffluentAlkalinity, SpeciesSubunit.PpmAsCaCO3);
            wasteWaterStream.Calculated.MAlkalinity = new MAlkalinity(aspCalculator.EffluentAlkalinity, SpeciesSubunit.PpmAsCaCO3);

            // The estimated effluent TP is scaled by the fixed factor 94.97126 / 30.97376 and by
            // 1e-6, then divided by each stream's mass rate. Each outlet therefore ends up with
            // the same PO4 mass fraction, and the step is skipped when the estimate is not
            // positive.
            if (aspCalculator.EstimateTPInEffluent > 0)
            {
                double tpInTreatedWater = aspCalculator.EstimateTPInEffluent * 94.97126 / 30.97376 * treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;
                double tpInWasteWater = aspCalculator.EstimateTPInEffluent * 94.97126 / 30.97376 * wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;
                treatedWaterStream.Conventional.PO4 = new Orthophosphate(tpInTreatedWater / treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);
                wasteWaterStream.Conventional.PO4 = new Orthophosphate(tpInWasteWater / wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);
            }
            

            double no3Asn = feedStream.Conventional.NO3[SpeciesSubunit.MilligramPerLiter];
            double no2asn = feedStream.Conventional.NO2[SpeciesSubunit.MilligramPerLiter];
            // Feed NO3, feed NO2 and calculated NOx are each scaled by their fixed factors and
            // summed. Multiplying by the mass rate and later dividing by it again gives both
            // outlets the same NO3 fraction.
            double no3ainTreatedWater = (no3Asn + no2asn * (62.0049 / 46.00554) + aspCalculator.NOx * 62.0049 / 14.0097)
                                           * treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;
            double no3ainWasteWater = (no3Asn + no2asn * (62.0049 / 46.00554) + aspCalculator.NOx * 62.0049 / 14.0097)
                                           * wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;
            treatedWaterStream.Conventional.NO3 = new Nitrate(no3ainTreatedWater / treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);
            wasteWaterStream.Conventional.NO3 = new Nitrate(no3ainWasteWater / wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);

            MassRate so4MassrateInIn = feedStream.Conventional.SO4 * feedStream.MassRate;
            MassRate sMassrateInIn = feedStream.Conventional.S * feedStream.MassRate;
            MassRate so3MassrateInIn = feedStream.Conventional.SO3 * feedStream.MassRate;
            // S and SO3 are folded into sulfate by fixed factors, and the total is split by mass
            // share. This runs only when the feed already has SO4, so S or SO3 alone leave the
            // split values unchanged.
            if (so4MassrateInIn > MassRate.Zero)
            {
                MassRate so4MassrateInTreatedWater = (so4MassrateInIn + sMassrateInIn * 96.061 / 32.064 + so3MassrateInIn * 96.061 / 80.063) * (treatedWaterStream.MassRate / feedStream.MassRate);
                MassRate so4MassrateInWasteWater = (so4MassrateInIn + sMassrateInIn * 96.061 / 32.064 + so3MassrateInIn * 96.061 / 80.063) * (wasteWaterStream.MassRate / feedStream.MassRate);
                treatedWaterStream.Conventional.SO4 = new Sulfate(so4MassrateInTreatedWater / treatedWaterStream.MassRate, SpeciesSubunit.MassFraction);
                wasteWaterStream.Conventional.SO4 = new Sulfate(so4MassrateInWasteWater / wasteWaterStream.MassRate, SpeciesSubunit.MassFraction);
            }


            // All BOD5 is moved into the suspended part. Suspended BOD5 is the outlet TSS times
            // the non-inert fraction of MLSS, (MLSS − inert TSS) / MLSS.
            treatedWaterStream.Nonconventional.SolBOD5 = SolubleBiologicalOxygenDemand5Day.Zero;
            wasteWaterStream.Nonconventional.SolBOD5 = SolubleBiologicalOxygenDemand5Day.Zero;
            var effluentSusBod5 = treatedWaterStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter] * (mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] - aspCalculator.InfluentInertTSS) / mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] * treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;

            var wasteSusBod5 = wasteWaterStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter] * (mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] - aspCalculator.InfluentInertTSS) / mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] * wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day] / 1e6;

            treatedWaterStream.Nonconventional.SusBOD5 = new SuspendedBiologicalOxygenDemand5Day(effluentSusBod5 / treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);

            wasteWaterStream.Nonconventional.SusBOD5 = new SuspendedBiologicalOxygenDemand5Day(wasteSusBod5 / wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);

            // Treated-water BOD5 uses the parameter EffluentTSS, while waste BOD5 uses the waste
            // stream's own TSS. Each adds the assumed soluble effluent BOD and converts through
            // volume, taken as mass rate over SludgeDensityAt90PercentWater, back to a mass
            // fraction.
            double effluentBOD5 = (aspCalculator.AssumeSBODe[SpeciesSubunit.MilligramPerLiter] +
                               mParameters.EffluentTSS[SpeciesSubunit.MilligramPerLiter] * (mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] - aspCalculator.InfluentInertTSS) / mParameters.MLSS[SpeciesSubunit.MilligramPerLiter])
                              * (treatedWaterStream.MassRate / mParameters.SludgeDensityAt90PercentWater)[VolumeRate.Subunit.cubic_meter_per_day] / 1000;
            double wasteBOD5 = (aspCalculator.AssumeSBODe[SpeciesSubunit.MilligramPerLiter] + wasteWaterStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter] * (mParameters.MLSS[SpeciesSubunit.MilligramPerLiter] - aspCalculator.InfluentInertTSS) / mParameters.MLSS[SpeciesSubunit.MilligramPerLiter])
                              * (wasteWaterStream.MassRate / mParameters.SludgeDensityAt90PercentWater)[VolumeRate.Subunit.cubic_meter_per_day] / 1000;
            treatedWaterStream.Calculated.BOD5 = new BiologicalOxygenDemand5Day(effluentBOD5 / treatedWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);
            wasteWaterStream.Calculated.BOD5 = new BiologicalOxygenDemand5Day(wasteBOD5 / wasteWaterStream.MassRate[MassRate.Subunit.gram_per_day], SpeciesSubunit.MassFraction);

            // Both outlets take the configured effluent ammonia directly.
            treatedWaterStream.Conventional.NH3 = mParameters.EffluentAmmonia;
            wasteWaterStream.Conventional.NH3 = mParameters.EffluentAmmonia;
            ChemicalOxygenDemand effCOD = feedStream.Calculated.COD * (1 - mParameters.CODRemovalRate[Percentage.Subunit.ratio]);

            // TOC is scaled by the same ratio as COD, effluent over feed. It is set only when the
            // feed has both TOC and COD, which also avoids dividing by zero COD.
            if (feedStream.Nonconventional.TOC > TotalOrganicCarbon.Zero && feedStream.Calculated.COD > ChemicalOxygenDemand.Zero)
            {
                treatedWaterStream.Nonconventional.TOC = feedStream.Nonconventional.TOC * (effCOD / feedStream.Calculated.COD);
                wasteWaterStream.Nonconventional.TOC = feedStream.Nonconventional.TOC * (effCOD / feedStream.Calculated.COD);
            }

            treatedWaterStream.Calculated.DO = mParameters.DissolvedOxygen;
            wasteWaterStream.Calculated.DO = mParameters.DissolvedOxygen;
            // pH is estimated from effluent alkalinity. For example, an alkalinity of 100 gives
            // 1.70504 × 2 + 4.44295 ≈ 7.853, and both outlets receive that value.
            double output = 1.70504 * Math.Log10(aspCalculator.EffluentAlkalinity) + 4.44295;
            treatedWaterStream.pH = output;
            wasteWaterStream.pH = output;
            
            // Re-speciation runs after pH is assigned so that species follow the new pH.
            treatedWaterStream.SpeciateBypH();
            wasteWaterStream.SpeciateBypH();

            Output.SolidsCaptureEfficiency = solidCaptureEfficiency;
            Output.BODRemovalEfficiency = BODRemovalEfficiency;
            Output.HRT = aspCalculator.HRT;
            Output.AlkalinityToBeAddedAsCaCO3 = aspCalculator.MassrateOfAlkalinityToBeAddedAsCaCO3;
            Output.EffluentTSS = mParameters.EffluentTSS;
            // Recirculation is the calculator's R ratio times the feed volume rate.
            Output.RecirculationFlowRate = aspCalculator.R * feedStream.VolumeRate;
            Output.EffluentBOD = aspCalculator.BOD;
            // The oxygen requirement is the standard oxygen transfer rate, read as metric tons per
            // day.
            Output.O2Requirement = new MassRate(aspCalculator.StandardOxygenTransferRate, MassRate.Subunit.ton_per_day_metric);
            Output.SludgeProductRate = aspCalculator.SludgeWastingMassRate;
            Output.EffluentCOD = feedStream.Calculated.COD * (1 - mParameters.CODRemovalRate[Percentage.Subunit.ratio]);
            Output.SRT = aspCalculator.RecommendedSRT;
            Output.FbyM = aspCalculator.FM;
            Output.ClarifierHydraulicSurfaceLoadingRate = aspCalculator.SurfaceLoadingRate;
            Output.NumberOfClarifiers = mParameters.NumberOfClarifiers;
            Output.BlowerPower = new Power(aspCalculator.Pw, Power.Subunit.horsepower_boiler);
            Output.RequiredAirBlowerCapacity = new VolumeRate(aspCalculator.TotalRequiredAirBlowerCapacity, VolumeRate.Subunit.cubic_foot_per_minute);
            // In EffluentSpecification mode the clarifier diameter, wasting flow and basin volume
            // come from the calculator, and the surface loading is the input value. In the other
            // mode these are echoed from the inputs, and the surface loading comes from the
            // calculator. Either branch overrides the surface loading set just above.
            if (mParameters.CalculationMode == ASPCalculationModes.EffluentSpecification)
            {
                Output.ClarifierDiameter = new Length(aspCalculator.Use2, Length.Subunit.meter);
                Output.ClarifierHydraulicSurfaceLoadingRate = mParameters.ClarifierHydraulicSurfaceLoading;
                Output.WASFlowRate = aspCalculator.SludgeWastingFlow;
                Output.AerationBasinVolume = aspCalculator.SelectedDesignAerationTankVolume;
            }
            else
            {
                Output.ClarifierDiameter = mParameters.ClarifierDiameter;
                Output.ClarifierHydraulicSurfaceLoadingRate = aspCalculator.SurfaceLoadingRate;
                Output.WASFlowRate = mParameters.WASFlow;
                Output.AerationBasinVolume = mParameters.AerationBasinVolume;
            }
        }

        /// <summary>
        /// Builds, for every conventional and nonconventional species, a [treated, waste] fraction
        /// pair keyed by ShortName. Ions other than NH3 and CO2 follow BOD removal, TSS and SusCOD
        /// follow solids capture, SolCOD follows COD removal, and everything else uses
        /// defaultSplitFraction.
        /// </summary>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage recovery, Percentage bODRemovalEfficiency)
        {
            // Capture here is based on feed TSS. For example, EffluentTSS 20 against feed TSS 200
            // gives 0.9, and with recovery 0.98 the treated share of TSS is 0.1 × 0.98 = 0.098 and
            // the waste share is 0.902.
            Percentage solidCaptureEfficiency = new Percentage(1 - mParameters.EffluentTSS / stream.Nonconventional.TSS, Percentage.Subunit.ratio);
            Dictionary<string, double[]> splits = new Dictionary<string, double[]>();
            double TSSRemovalFrac = (1 - solidCaptureEfficiency[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio];
            double solidFrac = 1 - TSSRemovalFrac;

            double BODRemovalFrac = (1 - bODRemovalEfficiency[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio];
            double solidFracBOD = 1 - BODRemovalFrac;
            foreach (ISpecies sp in stream.Conventional.AllSpecies)
            {
                if ((sp.Type == SpeciesType.Anion || sp.Type == SpeciesType.Cation) && sp.ShortName != "NH3" && sp.ShortName != "CO2")
                {
                    splits.Add(sp.ShortName, new double[] { BODRemovalFrac, solidFracBOD });
                }
            }

            double CODRemovalFrac = (1 - mParameters.CODRemovalRate[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio];
            double solidCOD = 1 - CODRemovalFrac;

            splits.Add("TSS", new double[] { TSSRemovalFrac, solidFrac });
            splits.Add("SolCOD", new double[] { CODRemovalFrac, solidCOD });
            splits.Add("SusCOD", new double[] { TSSRemovalFrac, solidFrac });

            // ToDictionary fails if two species share a ShortName across the conventional and
            // nonconventional sets.
            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName,
                                              s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
        
        
        }
    }
}
