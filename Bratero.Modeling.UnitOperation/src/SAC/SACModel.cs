/*
 * Models a cation exchange unit regenerated with hydrochloric or sulfuric acid. Solve takes the
 * first inlet and mixes in any dosed products. It then works in one of two modes chosen by
 * OutletSodium: a positive target leakage yields the regeneration level, while zero predicts the
 * leakage from RegenerationLevelPerCycle and writes it back into the shared parameters.
 * Resin-specific correlations give exchange capacity and run time, and regeneration volumes give
 * cycle time and water recovery. The feed is then split into treated and waste streams, and acid
 * counter-ions and exchanged hydrogen are added. Control loops read and write ten parameters by
 * name in fixed SI units.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Newtonsoft.Json;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.UnitOperation;

namespace Bratero.Modeling.UnitOperation.SAC
{
    public class SACModel : UnitModel
    {
        /// <summary>
        /// Rebuilt on every Solve by GetSpeciesComponentSplittFractions; GetSpeciesSplitFractions
        /// reads its Splits, so it must be set before that call.
        /// </summary>
        private SACComponentSplitterHelper mHelper;
        private readonly Density HCL_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);
        /// <summary>
        /// Shared by reference with clones and mutated by Solve and SetControlParameterValue, so
        /// edits made through one model are seen by every copy.
        /// </summary>
        protected SACInputParameters mParameters;
        /// <summary>
        /// Replaced with a fresh instance at the start of each Solve; RunTime and WaterRecovery are
        /// filled mid-solve and then read back by later steps.
        /// </summary>
        public SACOutputParameters Output { get; set; }

        public SACModel(UnitModel original)
            : base(original)
        {
            // Only the parameter reference is taken, so the clone and the original share one
            // SACInputParameters; if original is not a SACModel the cast yields null and this
            // throws.
            mParameters = (original as SACModel).mParameters;
        }

        public SACModel(string unitOpId, SACInputParameters parameters,
            IEnumerable<ControlLoop.BaseControlLoop> controlLoops = null, params Streams.Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new SACModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Must run before any step writes Output, since Solve assigns individual fields rather
            // than building a new object.
            Output = new SACOutputParameters();
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Streams.Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            //Check acid type and ResinType, if Incompatible, then throw argument exception
            if (mParameters.ResinType == SACResinType.AMBERJET1000H &&
                mParameters.AcidType == AcidType.SulfuricAcid)
            {
                // Raised before any stream work; with the check below, Amberjet1000H is only run
                // with hydrochloric acid and DowexMarathonC only with sulfuric acid.
                throw new ArgumentException(ErrorStrings.Error_Amberjet1000HSupportOlnlyHCL);
            }
            if (mParameters.ResinType == SACResinType.DowexMarathonC &&
                mParameters.AcidType == AcidType.HydrochloricAcid)
            {
                throw new ArgumentException(ErrorStrings.Error_DowexMarathonCSupportOlnlyH2SO4);
            }

            // Only the first inlet stream is used; an empty sequence gives null here and the
            // DeepClone call then throws.
            Streams.Stream feedStream = inStreams.FirstOrDefault().DeepClone();
            if (Products.Any())
            {
                //Mix Chemical
                feedStream = MixProducts(feedStream, Products, ProductStreams);
            }

            // Speciation runs after mixing, so the dosed products are included in the species read
            // below.
            feedStream.SpeciateByH();
            var messages = new List<Message>();
            //Calculations

            // Get Resin Volume
            Volume resinVolume = GetResinVolume();

            //Data Processing
            double EMA = GetEMA(feedStream, SpeciesType.Anion);

            // Sodium share of total cations, both as CaCO3; e.g. 20 ppm Na out of 200 ppm total
            // gives a ratio of 0.1, or 10 percent.
            Percentage NabyTC = new Percentage(feedStream.Conventional.Na[SpeciesSubunit.PpmAsCaCO3] / feedStream.TotalCationsCaCO3(), Percentage.Subunit.ratio);
            double leakageCFForNa = GetLeakageCFForNa(NabyTC);

            Density regenerationLevel;
            // A positive target outlet sodium selects the mode that solves for regeneration level;
            // zero or less selects the mode that predicts leakage from RegenerationLevelPerCycle.
            if (mParameters.OutletSodium > Sodium.Zero)
            {
                regenerationLevel = GetRegenerationLevel(leakageCFForNa, EMA, NabyTC);
            }
            else
            {
                Output.OutletSodium = GetOutletSodiaum(resinVolume, leakageCFForNa, EMA);
                // Regeneration level is acid mass per cycle over resin volume, in kg per cubic
                // metre.
                regenerationLevel = mParameters.RegenerationLevelPerCycle / resinVolume;
                // When the prediction is positive, the next Solve on this model or any clone
                // sharing the parameters takes the target branch, and IsControlParameterExcluded
                // then refuses setting either of the pair.
                mParameters.OutletSodium = Output.OutletSodium;
            }

            //check input streams
            if (feedStream.Conventional.Na < mParameters.OutletSodium)
            {
                // A feed with less sodium than the outlet value is refused, which also keeps the
                // leakage fraction in GetSpeciesComponentSplittFractions at or below one.
                throw new ArgumentException(string.Format(ErrorStrings.SAC_InsufficientInletSodium, mParameters.OutletSodium[SpeciesSubunit.MilligramPerLiter]));
            }

            if (feedStream.Conventional.Ca < Calcium.Zero)
            {
                throw new ArgumentException(ErrorStrings.SAC_ZeroCalciumInInlet);
            }

            // Only adds an info message; an out-of-range level still solves.
            CheckRegenerationRange(messages, regenerationLevel);
            // Run time must be on Output before DoRegenerationCalculations, which reads
            // Output.RunTime to average the regeneration water.
            Output.RunTime = GetRunTime(resinVolume, feedStream, regenerationLevel, NabyTC, EMA);

            //Regeneration Calculations
            Mass HCLQuantity = GetHCLQuantity(resinVolume, regenerationLevel);
            // Fills RegenerationTime, TotalCycleTime and WaterRecovery; the water recovery drives
            // the split below.
            DoRegenerationCalculations(resinVolume, HCLQuantity, Output.RunTime, feedStream);

            // Average acid feed over one service run, e.g. 500 kg per cycle over a 100,000 s run
            // gives 0.005 kg/s; it is added to the waste stream below.
            var regenMassRate = HCLQuantity / Output.RunTime;

            //Do component calculations
            var waterRecovery = Output.WaterRecovery;

            // Species without a helper-specific split follow the flow split, going to treated
            // water in the recovery fraction and to waste in the rest.
            var splitMap =  GetSpeciesComponentSplittFractions(feedStream, waterRecovery);
            // Index 0 of each split is the treated outlet and index 1 the waste outlet, matching
            // the order of the first two target ids.
            var outStreams = ComponentSplitter(feedStream, new double[] { waterRecovery[Percentage.Subunit.ratio], 1 - waterRecovery[Percentage.Subunit.ratio] }, splitMap);

            var ids = targetStreamIds.ToList();
            var outStreamList = outStreams.ToList();
            //outlets

            var treatedWaterStream = outStreamList[0];
            treatedWaterStream.Id = ids[0];
            treatedWaterStream.SpeciateByH();

            //the second split is the regeneration flow by sac model
            var wasteWaterStream = outStreamList[1];
            wasteWaterStream.Id = ids[1];
            wasteWaterStream.SpeciateByH();

            // Stays zero for any acid type other than the two handled below, so no regeneration
            // hydrogen reaches the waste then.
            MassRate regenHMassRate = MassRate.Zero;

            if (mParameters.AcidType == AcidType.HydrochloricAcid)
            {
                // Acid mass is split into anion and hydrogen by equivalent-weight ratios; the new
                // chloride is added to the existing chloride flow and re-expressed as a mass
                // fraction, e.g. 1 kg/s waste at 0.001 plus 0.002 kg/s gives 0.003.
                MassRate newChloride = regenMassRate * (Chloride.EQUIVALENT_WEIGHT / HydrogenChloride.EQUIVALENT_WEIGHT);
                regenHMassRate = regenMassRate * (Hydrogen.EQUIVALENT_WEIGHT / HydrogenChloride.EQUIVALENT_WEIGHT);
                wasteWaterStream.Conventional.Cl = new Chloride((wasteWaterStream.Conventional.Cl * wasteWaterStream.MassRate + newChloride) / wasteWaterStream.MassRate, SpeciesSubunit.MassFraction);
            }
            else if (mParameters.AcidType == AcidType.SulfuricAcid)
            {
                // Same balance as the hydrochloric branch, with sulfate as the added anion.
                MassRate newSulfate = regenMassRate * (Sulfate.EQUIVALENT_WEIGHT / HydrogenSulfate.EQUIVALENT_WEIGHT);
                regenHMassRate = regenMassRate * (Hydrogen.EQUIVALENT_WEIGHT / HydrogenSulfate.EQUIVALENT_WEIGHT);
                wasteWaterStream.Conventional.SO4 = new Sulfate((wasteWaterStream.Conventional.SO4 * wasteWaterStream.MassRate + newSulfate) / wasteWaterStream.MassRate, SpeciesSubunit.MassFraction);
            }
            // Runs after the counter-ion is added, so re-speciation of the waste sees both the new
            // anion and the new hydrogen.
            CalculateOutputpH(feedStream, treatedWaterStream, wasteWaterStream, regenHMassRate);

            OutputStreams = new Streams.Stream[] { treatedWaterStream, wasteWaterStream };
            Messages = messages;
        }

        /// <summary>
        /// Values come back in fixed units: kilograms, mass fraction, metres, metres per second and
        /// seconds; SlowRinse and FastRinse are bare multipliers of resin volume.
        /// SetControlParameterValue reads the same units, so a value round-trips.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case (nameof(mParameters.RegenerationLevelPerCycle)):
                    return mParameters.RegenerationLevelPerCycle[Mass.Subunit.kilogram];
                case (nameof(mParameters.OutletSodium)):
                    return mParameters.OutletSodium[SpeciesSubunit.MassFraction];
                case (nameof(mParameters.Diameter)):
                    return mParameters.Diameter[Length.Subunit.meter];
                case (nameof(mParameters.BedDepth)):
                    return mParameters.BedDepth[Length.Subunit.meter];
                case (nameof(mParameters.BackwashRate)):
                    return mParameters.BackwashRate[Velocity.Subunit.meter_per_second];
                case (nameof(mParameters.SlowRinse)):
                    return mParameters.SlowRinse;
                case (nameof(mParameters.FastRinse)):
                    return mParameters.FastRinse;
                case (nameof(mParameters.AcidInjectionTime)):
                    return mParameters.AcidInjectionTime[Time.Subunit.second];
                case (nameof(mParameters.AcidConcentration)):
                    return mParameters.AcidConcentration[SpeciesSubunit.MassFraction];
                case (nameof(mParameters.BackwashTime)):
                    return mParameters.BackwashTime[Time.Subunit.second];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            // RegenerationLevelPerCycle and OutletSodium are mutually exclusive inputs; the
            // message names the blocking parameter, whichever of the pair was not requested.
            if (IsControlParameterExcluded(parameterName))
            {
                string parameter = parameterName == nameof(mParameters.OutletSodium) ?
                    nameof(mParameters.RegenerationLevelPerCycle)
                    : nameof(mParameters.OutletSodium);
                throw new NotSupportedException(string.Format(ErrorStrings.ExcludedControlParameter, parameterName, parameter));
            }

            switch (parameterName)
            {
                case (nameof(mParameters.RegenerationLevelPerCycle)):
                    mParameters.RegenerationLevelPerCycle = new Mass(value, Mass.Subunit.kilogram);
                    break;
                case (nameof(mParameters.OutletSodium)):
                    mParameters.OutletSodium = new Sodium(value, SpeciesSubunit.MassFraction);
                    break;
                case (nameof(mParameters.Diameter)):
                    mParameters.Diameter = new Length(value, Length.Subunit.meter);
                    break;
                case (nameof(mParameters.BedDepth)):
                    mParameters.BedDepth = new Length(value, Length.Subunit.meter);
                    break;
                case (nameof(mParameters.BackwashRate)):
                    mParameters.BackwashRate = new Velocity(value, Velocity.Subunit.meter_per_second);
                    break;
                case (nameof(mParameters.SlowRinse)):
                    mParameters.SlowRinse = value;
                    break;
                case (nameof(mParameters.FastRinse)):
                    mParameters.FastRinse = value;
                    break;
                case (nameof(mParameters.AcidInjectionTime)):
                    mParameters.AcidInjectionTime = new Time(value, Time.Subunit.second);
                    break;
                case (nameof(mParameters.AcidConcentration)):
                    mParameters.AcidConcentration = new Dosage(value, SpeciesSubunit.MassFraction);
                    break;
                case (nameof(mParameters.BackwashTime)):
                    mParameters.BackwashTime = new Time(value, Time.Subunit.second);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        private void CalculateOutputpH(Stream feedStream, Stream treatedWaterStream, Stream wasteWaterStream, MassRate HRegen)
        {
            // Both cation loads subtract the target outlet sodium and are divided by the CaCO3
            // equivalent weight, putting feed and treated on the same basis.
            var normFeedCation = GetTotalCation(feedStream) / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];
            // Hydrogen mass rate already in the feed; it is the starting hydrogen of the treated
            // stream.
            var treatedWaterStreamHMassRate = feedStream.Conventional.H * feedStream.MassRate;
            // Taken from the treated stream, so the difference is the cations exchanged for
            // hydrogen.
            var normTreatedCation = GetTotalCation(treatedWaterStream) / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];
            // The exchanged cation difference is turned into a hydrogen mass rate by scaling with
            // the treated mass rate over feed density times 1000, then added to the feed hydrogen.
            MassRate newTreatedWaterStreamHMassRate = treatedWaterStreamHMassRate + treatedWaterStream.MassRate *
                (normFeedCation - normTreatedCation) / (feedStream.Calculated.Density[Density.Subunit.kilogram_per_cubic_meter] * 1000);
            treatedWaterStream.Conventional.H = new Hydrogen(newTreatedWaterStreamHMassRate / treatedWaterStream.MassRate, SpeciesSubunit.MassFraction);
            treatedWaterStream.SpeciateByH();
            // Hydrogen balance: the waste gets the feed hydrogen minus what the treated stream now
            // carries, plus the hydrogen from the regenerant acid.
            wasteWaterStream.Conventional.H = new Hydrogen((treatedWaterStreamHMassRate - newTreatedWaterStreamHMassRate + HRegen) / wasteWaterStream.MassRate);
            wasteWaterStream.SpeciateByH();
        }

        private void CheckRegenerationRange(List<Message> messages, Density regenerationLevel)
        {
            // Range is inclusive: 50 and 150 kg per cubic metre count as in range, while 40 or 160
            // do not.
            if (regenerationLevel[Velrirel.Numerics.SI.Density.Subunit.kilogram_per_cubic_meter] < 50
                || regenerationLevel[Velrirel.Numerics.SI.Density.Subunit.kilogram_per_cubic_meter] > 150)
            {
                messages.Add(new Message(MessageType.Info, Resources.ErrorStrings.Info_RegenerationLevelOutOfRange));
            }
            else
            {
                messages.Add(new Message(MessageType.Info, ErrorStrings.Info_RegenerationLevelInRange));
            }
        }

        private Dictionary<string, double[]> GetSpeciesComponentSplittFractions(Stream feedStream, Percentage flowSplitRatio)
        {
            // Sodium leakage fraction is outlet over inlet, e.g. 0.5 of 10 mg/L gives 0.05; the
            // check in Solve keeps it at or below one.
            var leakageFraction = new Percentage(mParameters.OutletSodium / feedStream.Conventional.Na, Percentage.Subunit.ratio);
            // Calcium leakage is fixed at one percent of the outlet sodium concentration, e.g. 0.5
            // mg/L sodium gives 0.005 mg/L calcium, which against 50 mg/L inlet calcium is a
            // fraction of 0.0001.
            var leakageCalciumInMassConcentration = new Calcium(0.01 * mParameters.OutletSodium[SpeciesSubunit.MilligramPerLiter], SpeciesSubunit.MilligramPerLiter);
            var calciumLeakageFraction = new Percentage(leakageCalciumInMassConcentration / feedStream.Conventional.Ca, Percentage.Subunit.ratio);

            mHelper = new SACComponentSplitterHelper(flowSplitRatio, leakageFraction, calciumLeakageFraction, feedStream);

            // Default split for species the helper does not cover: treated share then waste share,
            // summing to one.
            return GetSpeciesSplitFractions(feedStream, new double[] { flowSplitRatio[Percentage.Subunit.ratio], 1 - flowSplitRatio[Percentage.Subunit.ratio] });
        }

        /// <summary>
        /// i2c_fNa by InletQuality
        /// </summary>
        private Sodium GetOutletSodiaum(Volume resinVolume, double leakageCFForNa, double EMA)
        {
            // Acid mass per cycle over resin volume gives the level in kg per cubic metre.
            Density leakageLevel = this.mParameters.RegenerationLevelPerCycle / resinVolume;

            // Equals (level / 137.077)^(-1/0.7478), the inverse of the power law in
            // GetRegenerationLevelForAmberjet1000H, whose leading term 10^2.136963 is about
            // 137.08; at a level of 137.077 it is exactly 1.
            double NaLeakageLevel_By_TotalAnion = Math.Exp(-Math.Log((leakageLevel[Velrirel.Numerics.SI.Density.Subunit.kilogram_per_cubic_meter] / 137.077)) / 0.7478);

            // The result is read as a percent and scaled by the sodium correction factor, e.g. 1
            // times 0.2177 gives 0.2177 percent.
            Velrirel.Numerics.SI.Percentage leakageLevel_By_TotalAnion = new Percentage(NaLeakageLevel_By_TotalAnion * leakageCFForNa, Percentage.Subunit.percent);

            // Percent becomes a ratio times the anion sum, e.g. 0.002177 times an EMA of 200 gives
            // about 0.435 ppm as CaCO3.
            return new Sodium(leakageLevel_By_TotalAnion[Velrirel.Numerics.SI.Percentage.Subunit.ratio] * EMA, SpeciesSubunit.PpmAsCaCO3);
        }

        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction)
        {
            // Every conventional and nonconventional species gets an entry keyed by ShortName;
            // ToDictionary throws if two species share one.
            return stream.Conventional.AllSpecies
                .Concat(stream.Nonconventional.AllSpecies)
                .ToDictionary(s => s.ShortName,
                    s => mHelper.Splits.ContainsKey(s.ShortName) ? mHelper.Splits[s.ShortName] : defaultSplitFraction);
        }

        private Volume GetResinVolume()
        {
            // Cylindrical bed: pi/4 times diameter squared times depth, e.g. 2 m across and 1.5 m
            // deep gives about 4.71 cubic metres.
            return Math.PI / 4 * Length.Square(mParameters.Diameter) * mParameters.BedDepth;
        }

        private Area GetCrossSectionalArea()
        {
            return Math.PI / 4 * Length.Square(mParameters.Diameter);
        }

        private double GetTotalCation(Stream feedStream)
        {
            // Total cations as CaCO3 less the outlet sodium target, in ppm as CaCO3; used for run
            // time and the hydrogen balance.
            return feedStream.TotalCationsCaCO3() - mParameters.OutletSodium[SpeciesSubunit.PpmAsCaCO3];
        }

        /// <summary>
        /// regeneration level and exchange capacity idealize caluation
        /// </summary>
        private Density GetRegenerationLevel(double leakageCFForNa, double EMA, Percentage NabyTC)
        {
            // Target sodium over the anion sum as a percent, divided by the correction factor to
            // undo the scaling in GetOutletSodiaum; e.g. 0.435 ppm over 200 is 0.2177 percent,
            // which over 0.2177 gives 1.
            Percentage leakageNaByEMA = new Percentage(mParameters.OutletSodium[SpeciesSubunit.PpmAsCaCO3] / EMA, Percentage.Subunit.ratio);
            double leakageByEMA = leakageNaByEMA[Percentage.Subunit.percent] / leakageCFForNa;
            Density regenerationLevel;
            // Any resin other than Amberjet1000H uses the DowexMarathonC correlation.
            if (mParameters.ResinType == SACResinType.AMBERJET1000H)
            {
                regenerationLevel = GetRegenerationLevelForAmberjet1000H(leakageByEMA);
            }
            else
            {
                regenerationLevel = GetRegenerationLevelForDowexMarathonC(NabyTC, leakageByEMA);
            }

            return regenerationLevel;
        }

        private Density GetRegenerationLevelForDowexMarathonC(Percentage NaByTC, double leakageByEMA)
        {
            // Solves a correlation linear in log10 leakage for level; e.g. a sodium ratio of 0.1
            // and leakage 1 give -0.42832 over -0.0068487, about 62.5 kg per cubic metre.
            return new Density((Math.Log10(leakageByEMA) - 0.29945 - 1.288722 * NaByTC[Percentage.Subunit.ratio]) / (-0.00725 + 0.004013 * NaByTC[Percentage.Subunit.ratio]), Density.Subunit.kilogram_per_cubic_meter);
        }

        private Density GetRegenerationLevelForAmberjet1000H(double leakageByEMA)
        {
            // Continuing the example from GetRegenerationLevel, leakage 1 gives 10^2.136963, about
            // 137.1 kg per cubic metre, matching the level GetOutletSodiaum started from.
            return new Density(Math.Pow(10, 2.136963041) * Math.Pow(leakageByEMA, -0.747802536), Density.Subunit.kilogram_per_cubic_meter);
        }

        private static double GetLeakageCFForNa(Percentage NabyTC)
        {
            // Quadratic in the sodium percent; e.g. 10 percent gives 0.0358 - 0.0289 + 0.2108,
            // about 0.2177, and 0 percent gives 0.2108.
            return (0.000357955 * NabyTC[Percentage.Subunit.percent] * NabyTC[Percentage.Subunit.percent]
                    - 0.002890152 * NabyTC[Percentage.Subunit.percent] + 0.210833333);
        }

        private Density GetExchangeCapacity(Density regenerationLevel, Percentage NabyTC, Stream feedStream, double EMA)
        {
            // Alkalinity as CaCO3 is rescaled by the CaCO3 to bicarbonate equivalent-weight ratio
            // before being compared with the anion sum.
            double totalAlkalinityByTotalAnion = feedStream.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3] * (CalciumCarbonate.EQUIVALENT_WEIGHT / Bicarbonate.EQUIVALENT_WEIGHT);
            // Share of alkalinity in alkalinity plus EMA; only the DowexMarathonC correlation uses
            // it.
            double alkalinityByTotalAnionRatio = totalAlkalinityByTotalAnion / (totalAlkalinityByTotalAnion + EMA);
            Density exchangeCapacity;
            if (mParameters.ResinType == SACResinType.AMBERJET1000H)
            {
                exchangeCapacity = GetExchangeCapacityForAmberjet1000H(regenerationLevel);
            }
            else
            {
                exchangeCapacity = GetExchangeCapacityForDowexMarathonC(regenerationLevel, NabyTC, alkalinityByTotalAnionRatio);
            }

            return exchangeCapacity;
        }

        private Density GetExchangeCapacityForAmberjet1000H(Density regenerationLevel)
        {
            // Power law in regeneration level, multiplied by the CaCO3 equivalent weight so
            // capacity is a CaCO3 mass per bed volume, the same basis as the cation load in
            // GetRunTime.
            return new Density(Math.Pow(10, -0.733975946) * Math.Pow(regenerationLevel[Density.Subunit.kilogram_per_cubic_meter], 0.418509605) * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole], Density.Subunit.kilogram_per_cubic_meter);
        }

        private Density GetExchangeCapacityForDowexMarathonC(Density regenerationLevel, Percentage NabyTC, double alkalinityByTotalAnionRatio)
        {
            // Polynomial in regeneration level with sodium and alkalinity terms, then scaled by
            // the CaCO3 equivalent weight as in the Amberjet1000H form.
            return new Density((0.237708
                            + 0.001676 * regenerationLevel[Density.Subunit.kilogram_per_cubic_meter] * NabyTC[Percentage.Subunit.ratio]
                            + 0.005638 * regenerationLevel[Density.Subunit.kilogram_per_cubic_meter]
                            - 0.00001442 * Math.Pow(regenerationLevel[Density.Subunit.kilogram_per_cubic_meter], 2.0)
                            + 0.1200 * alkalinityByTotalAnionRatio
                            + 0.1010120 * NabyTC[Percentage.Subunit.ratio])
                    * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole], Density.Subunit.kilogram_per_cubic_meter);
        }

        private Time GetRunTime(Volume resinVolume, Stream feedStream, Density regenerationLevel, Percentage NabyTC, double EMA)
        {
            Density exchangeCapacity = GetExchangeCapacity(regenerationLevel, NabyTC, feedStream, EMA);
            double totalCation = GetTotalCation(feedStream);
            // Grams of capacity over grams per second of cations; e.g. 4.71 cubic metres at 50 kg
            // per cubic metre is 235,600 g, and 100 g per cubic metre at 0.01 cubic metres per
            // second is 1 g/s, giving 235,600 s.
            return new Time(
                resinVolume[Volume.Subunit.cubic_meter] * exchangeCapacity[Density.Subunit.kilogram_per_cubic_meter] * 1000
                / (totalCation * feedStream.VolumeRate[VolumeRate.Subunit.cubic_meter_per_second]), Time.Subunit.second);
        }

        private Mass GetHCLQuantity(Volume resinVolume, Density regenerationLevel)
        {
            // Full-strength acid mass per cycle, kg per cubic metre times cubic metres; used for
            // either acid type.
            return resinVolume * regenerationLevel;
        }

        private void DoRegenerationCalculations(Volume resinVolume, Mass HCLQuantityAt100Percent, Time runTime, Stream feedStream)
        {
            //process Volume
            Volume backwashVolume = GetCrossSectionalArea() * mParameters.BackwashRate * mParameters.BackwashTime;
            // Solution volume is full-strength acid over its mass fraction over a fixed 1000 kg
            // per cubic metre, e.g. 500 kg at 0.05 is 10,000 kg, or 10 cubic metres.
            Volume acidInjectionVolume = HCLQuantityAt100Percent / mParameters.AcidConcentration[SpeciesSubunit.MassFraction] / HCL_DENSITY;

            //process volume rate
            VolumeRate acidInjectionVolumeRate = acidInjectionVolume / mParameters.AcidInjectionTime;
            // Rinse volumes are the resin volume multiplied by the bare SlowRinse and FastRinse
            // inputs.
            Volume slowRinseVolume = resinVolume * mParameters.SlowRinse;
            Volume fastRinseVolume = resinVolume * mParameters.FastRinse;
            Volume totalRegenerationVolume = backwashVolume + acidInjectionVolume + slowRinseVolume + fastRinseVolume;

            // Slow rinse is timed at the acid injection flow, fast rinse at the feed flow.
            Time slowRinseTime = slowRinseVolume / acidInjectionVolumeRate;
            Time fastRinseTime = fastRinseVolume / feedStream.VolumeRate;

            Output.RegenerationTime = mParameters.BackwashTime + mParameters.AcidInjectionTime + slowRinseTime + fastRinseTime;
            Output.TotalCycleTime = runTime + Output.RegenerationTime;

            // Regeneration water is spread over the service run; e.g. 50 cubic metres at 1000 kg
            // per cubic metre over 100,000 s is 0.5 kg/s, which against a 10 kg/s feed gives a
            // recovery of 0.95.
            MassRate totalReegenerationMassRate = totalRegenerationVolume * feedStream.Calculated.Density / Output.RunTime;
            Output.WaterRecovery = new Percentage(1 - totalReegenerationMassRate / feedStream.MassRate, Percentage.Subunit.ratio);
        }

        private static double GetEMA(Stream s, SpeciesType type)
        {
            double result = 0;
            // Only these short names count toward the sum, and the type filter further limits them
            // to the requested species type.
            List<string> IncludedSpecies = new List<string>() { "Br", "Chlorate", "Cl", "Chlorite", "CN", "F", "H2S", "OH", "OCl", "NO3", "NO2", "ClO4", "MnO4", "SO4", "S", "SO3", "SCN" };

            Dictionary<string, double> dictionaryList = new Dictionary<string, double>();
            foreach (var item in s.Conventional.AllSpecies
                .Where(a => (a.Type == type) &&
                    IncludedSpecies.Contains(a.ShortName)))
            {
                // Species that offer no ppm-as-CaCO3 value are skipped; with no matches the sum is
                // 0.
                if (item.AvailableSubunits.HasFlag(SpeciesSubunit.PpmAsCaCO3))
                {
                    result += item[SpeciesSubunit.PpmAsCaCO3];
                    dictionaryList.Add(item.Name, item[SpeciesSubunit.PpmAsCaCO3]);
                }
            }
            return result;
        }

        private bool IsControlParameterExcluded(string parameterName)
        {
            // Setting OutletSodium is refused while RegenerationLevelPerCycle is nonzero, and the
            // reverse; with both zero either may be set.
            return (parameterName == nameof(mParameters.OutletSodium) && mParameters.RegenerationLevelPerCycle != Mass.Zero) ||
                (parameterName == nameof(mParameters.RegenerationLevelPerCycle) && mParameters.OutletSodium != Sodium.Zero);
        }
    }

    /// <summary>
    /// Results of one Solve: RunTime, RegenerationTime, TotalCycleTime and WaterRecovery are filled
    /// in every run, OutletSodium only when it was predicted.
    /// </summary>
    public class SACOutputParameters
    {
        public Mass RegenerationLevelPerCycle { get; set; }
        public Sodium OutletSodium { get; set; }
        public Time TotalCycleTime { get; set; }
        public Time RunTime { get; set; }
        public Time RegenerationTime { get; set; }
        public Percentage WaterRecovery { get; set; }
    }

    /// <summary>
    /// Inputs read by Solve and the control-parameter accessors; Solve may overwrite OutletSodium.
    /// </summary>
    public class SACInputParameters
    {
        public Mass RegenerationLevelPerCycle { get; set; }
        /// <summary>
        /// Zero selects the mode that predicts it from RegenerationLevelPerCycle; a positive value
        /// is a target.
        /// </summary>
        public Sodium OutletSodium { get; set; }
        public Length Diameter { get; set; }
        public Length BedDepth { get; set; }
        public Velocity BackwashRate { get; set; }
        /// <summary>
        /// Multiplier of resin volume giving the slow rinse volume; FastRinse works the same way.
        /// </summary>
        public double SlowRinse { get; set; }
        public double FastRinse { get; set; }
        public Time AcidInjectionTime { get; set; }
        /// <summary>
        /// Mass fraction of acid in the regenerant solution, dividing the full-strength acid mass
        /// to get solution mass.
        /// </summary>
        public Dosage AcidConcentration { get; set; }
        public Time BackwashTime { get; set; }
        public SACResinType ResinType { get; set; }
        public AcidType AcidType { get; set; }
    }
}
