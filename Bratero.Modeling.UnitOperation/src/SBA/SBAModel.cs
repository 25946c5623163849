/*
 * Models a strong base anion exchange unit: Solve takes the first inlet stream, mixes in any
 * products, and sizes the bed, regeneration and run time from the feed's anion load. Two modes
 * exist: a positive outlet silica target yields the required regeneration level and caustic mass,
 * while otherwise the caustic mass per cycle is fixed and the outlet silica is predicted.
 * DoRegenerationCalculations turns the regeneration water over one cycle into a waste flow that
 * sets the split ratio. mHelper, built from that ratio and the silica leakage, supplies
 * per-species splits to ComponentSplitter. CalculateOutputpH then resets hydrogen in both outlet
 * streams, and every result lands in Output, which ClearOutput replaces at the start of each
 * Solve.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.SBA
{
    public class SBAModel : UnitModel
    {
        /// <summary>
        /// Built again in each Solve once the split ratio and silica leakage are known;
        /// GetSpeciesSplitFractions reads its Splits, so it must be assigned before that call.
        /// </summary>
        private SBAComponentSplitterHelper mHelper;

        protected SBAInputParameters mParameters;

        /// <summary>
        /// ClearOutput assigns a new object at the start of every Solve, so a reference taken
        /// earlier keeps pointing at the previous results.
        /// </summary>
        public SBAOutputParameters Output { get; set; }

        /// <summary>
        /// Used only to turn the pure NaOH mass into a volume in DoRegenerationCalculations, before
        /// dividing by the injection mass fraction.
        /// </summary>
        private readonly Density NaOH_DENSITY = new Density(1000d, Density.Subunit.kilogram_per_cubic_meter);

        /// <summary>
        /// Used by DeepClone; the as-cast gives null for any other UnitModel type, and reading
        /// mParameters from that null throws.
        /// </summary>
        public SBAModel(UnitModel original) : base(original)
        {
            mParameters = (original as SBAModel).mParameters;
        }

        public SBAModel(string unitOpId, SBAInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new SBAModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new SBAOutputParameters();
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            // Only the first inlet stream is used, and later steps work on its deep clone.
            Stream feedStream = inStreams.FirstOrDefault().DeepClone();
            if (Products.Any())
            {
                feedStream = MixProducts(feedStream, Products, ProductStreams);
            }
            // Speciation comes before the load sums because they read the stream's Calculated CO3,
            // HCO3, OH and CO2 values.
            StreamExt.SpeciateByH(feedStream, default(Temperature), null, null, 0d);

            List<Message> messages = new List<Message>();
            // Cylinder volume π/4·D²·depth; for example, D = 2 m and depth 1.5 m give about 4.71
            // m³.
            Volume resinVolume = Math.PI / 4 * Length.Square(mParameters.Diameter) * mParameters.BedDepth;
            // A fixed 0.15 m³ is taken off the bed volume to get the active resin that sets
            // capacity and caustic dose; 4.71 m³ leaves 4.56 m³, and a bed of 0.15 m³ or less
            // leaves zero or a negative volume.
            Volume activeResinVolume = resinVolume - new Volume(0.15, Volume.Subunit.cubic_meter);
            Area crossSectionalArea = GetCrossSectionalArea();
            double totalAnions = GetTotalAnionsAsCaCO3(feedStream);
            double ionicLoad = GetIonicLoad(feedStream, totalAnions);
            // Feed silica over total anions, both in ppm as CaCO3; for example, 10 over 200 is
            // 0.05, or 5 percent. A zero anion total makes this double division infinite or NaN.
            Percentage silicaPerTotalAnions = new Percentage(feedStream.Conventional.SiO2[SpeciesSubunit.PpmAsCaCO3] / totalAnions, Percentage.Subunit.ratio);

            double sbaIonicLoad;
            Density regenerationLevel;
            Mass naohQuantity;
            Mass naohQuantityAsCaCO3;
            // A positive silica target selects design mode, which solves the regeneration level
            // from the target. Otherwise the given regenerant mass per cycle is held fixed and the
            // outlet silica is predicted.
            if (mParameters.OutletSilica > Silica.Zero)
            {
                // Taking the target leakage off the feed ionic load gives the load the resin must
                // remove over a run.
                sbaIonicLoad = ionicLoad - mParameters.OutletSilica[SpeciesSubunit.PpmAsCaCO3];
                regenerationLevel = GetRegenerationLevel(feedStream, silicaPerTotalAnions);
                ValidateRegenerationRange(messages, regenerationLevel);
                naohQuantity = GetNaOHQuantity(regenerationLevel, activeResinVolume);
                // The NaOH mass is scaled by the ratio of equivalent weights to express it as
                // CaCO3.
                naohQuantityAsCaCO3 = naohQuantity * (CalciumCarbonate.EQUIVALENT_WEIGHT / SodiumHydroxide.EQUIVALENT_WEIGHT);
                Output.OutletSilica = mParameters.OutletSilica;
            }
            else
            {
                // Regenerant mass per cycle over active volume gives kg/m³; for example, 300 kg
                // over 4.56 m³ is about 65.8 kg/m³.
                regenerationLevel = mParameters.RegenerantLevelPerCycle / activeResinVolume;
                ValidateRegenerationRange(messages, regenerationLevel);
                // Empirical power law in which leakage falls as the level rises; at 64 kg/m³ it is
                // 8.195·64^-1.714 ≈ 0.0066.
                double regenerationFactor = 8.195 * Math.Pow(regenerationLevel[Density.Subunit.kilogram_per_cubic_meter], -1.714);
                double silicaFactor = GetSilicaPerTACF(silicaPerTotalAnions);
                double firstTemperatureFactor = 0.5555 * Math.Exp(0.0398 * feedStream.Temperature[Temperature.Subunit.Celsius]);
                double secondTemperatureFactor = 2.1589 * Math.Exp(-0.03 * feedStream.Temperature[Temperature.Subunit.Celsius]);
                double sodiumFactor = 1.2553 * Math.Exp(0.0738 * feedStream.Conventional.Na[SpeciesSubunit.PpmAsCaCO3]);
                // Uses the same silica, temperature and sodium factors as GetRegenerationLevel,
                // multiplied here where that method divides the target by them.
                double outletSilica = regenerationFactor * silicaFactor * firstTemperatureFactor * secondTemperatureFactor * sodiumFactor;
                Output.OutletSilica = new Silica(outletSilica, SpeciesSubunit.PpmAsCaCO3);
                // The predicted silica, a plain double in ppm as CaCO3, is taken off the ionic
                // load in the same way as the target in the other branch.
                sbaIonicLoad = ionicLoad - outletSilica;
                naohQuantity = mParameters.RegenerantLevelPerCycle;
                naohQuantityAsCaCO3 = naohQuantity * (CalciumCarbonate.EQUIVALENT_WEIGHT / SodiumHydroxide.EQUIVALENT_WEIGHT);
            }

            // In fixed mode this gives back the input mass, because the level was found by
            // dividing that mass by the same volume.
            Output.RegenerantLevelPerCycle = activeResinVolume * regenerationLevel;
            Density exchangeCapacity = GetExchangeCapacity(regenerationLevel);
            Time runTime = GetRunTime(feedStream, sbaIonicLoad, activeResinVolume, exchangeCapacity, ionicLoad, silicaPerTotalAnions);
            // Produces the fraction of feed kept as treated water and the hydrogen-equivalent mass
            // rate from spent caustic, which the split and the pH step below need.
            DoRegenerationCalculations(feedStream, resinVolume, crossSectionalArea, sbaIonicLoad, naohQuantity, naohQuantityAsCaCO3, runTime,
                out Percentage flowSplitRatio, out MassRate comp50InBackWashInlet);

            Percentage silicaLeakage;
            // Leakage is outlet silica over feed silica; a feed with no silica gets zero leakage,
            // which avoids dividing by zero.
            if (feedStream.Conventional.SiO2 > Silica.Zero)
            {
                silicaLeakage = new Percentage(Output.OutletSilica / feedStream.Conventional.SiO2, Percentage.Subunit.ratio);
            }
            else
            {
                silicaLeakage = Percentage.Zero;
            }

            mHelper = new SBAComponentSplitterHelper(flowSplitRatio, silicaLeakage, feedStream);
            // Species with no entry in the helper's splits follow the flow split, fraction r to
            // treated water and 1 − r to waste; for example, r = 0.95 gives {0.95, 0.05}.
            Dictionary<string, double[]> speciesSplits = GetSpeciesSplitFractions(feedStream,
                new double[] { flowSplitRatio[Percentage.Subunit.ratio], 1d - flowSplitRatio[Percentage.Subunit.ratio] });
            IEnumerable<Stream> splitStreams = ComponentSplitter(feedStream,
                new double[] { flowSplitRatio[Percentage.Subunit.ratio], 1d - flowSplitRatio[Percentage.Subunit.ratio] }, speciesSplits);

            List<string> targetIds = targetStreamIds.ToList();
            List<Stream> outStreams = splitStreams.ToList();

            // Index 0 is treated water and index 1 is waste, matching the order of the split
            // fractions; the first two target ids name them, so fewer than two ids makes the
            // indexing throw.
            Stream treatedWaterStream = outStreams[0];
            treatedWaterStream.Id = targetIds[0];
            StreamExt.SpeciateByH(treatedWaterStream, default(Temperature), null, null, 0d);

            Stream wasteWaterStream = outStreams[1];
            wasteWaterStream.Id = targetIds[1];
            StreamExt.SpeciateByH(wasteWaterStream, default(Temperature), null, null, 0d);

            // Replaces the hydrogen that the split carried into both outlets with values from an
            // ion balance.
            CalculateOutputpH(feedStream, treatedWaterStream, wasteWaterStream, comp50InBackWashInlet);

            OutputStreams = new Stream[] { treatedWaterStream, wasteWaterStream };
            Messages = messages;
        }

        /// <summary>
        /// Treated hydrogen is feed hydrogen minus the hydrogen equivalent of the anions removed:
        /// the drop in ionic load, divided by the CaCO3 equivalent weight to count equivalents,
        /// times treated mass rate and H formula weight, over feed density × 1000. Waste hydrogen
        /// closes the balance.
        /// </summary>
        private void CalculateOutputpH(Stream feedStream, Stream treatedWaterStream, Stream wasteWaterStream, MassRate comp50InBackWashInlet)
        {
            double feedTotalAnions = GetTotalAnionsAsCaCO3(feedStream);
            double feedIonicLoad = GetIonicLoad(feedStream, feedTotalAnions) / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];
            double treatedTotalAnions = GetTotalAnionsAsCaCO3(treatedWaterStream);
            double treatedIonicLoad = GetIonicLoad(treatedWaterStream, treatedTotalAnions) / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];

            MassRate feedHydrogen = feedStream.Conventional.H * feedStream.MassRate;
            MassRate treatedHydrogen = feedHydrogen - treatedWaterStream.MassRate * (feedIonicLoad - treatedIonicLoad) * Hydrogen.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole]
                / (feedStream.Calculated.Density[Density.Subunit.kilogram_per_cubic_meter] * 1000d);
            // Stored as a mass fraction, then speciated again so the treated stream's Calculated
            // species match the new hydrogen.
            treatedWaterStream.Conventional.H = new Hydrogen(treatedHydrogen / treatedWaterStream.MassRate, SpeciesSubunit.MassFraction);
            StreamExt.SpeciateByH(treatedWaterStream, default(Temperature), null, null, 0d);

            // comp50InBackWashInlet is negative, so hydroxide from the caustic reduces the waste
            // hydrogen.
            MassRate wasteHydrogen = feedHydrogen + comp50InBackWashInlet - treatedHydrogen;
            wasteWaterStream.Conventional.H = new Hydrogen(wasteHydrogen / wasteWaterStream.MassRate);
            StreamExt.SpeciateByH(wasteWaterStream, default(Temperature), null, null, 0d);
        }

        /// <summary>
        /// Adds only an informational message, and Solve carries on either way: below 30 or above
        /// 120 kg/m³ gets the out-of-range text, and 30 to 120 inclusive gets the in-range text.
        /// </summary>
        private void ValidateRegenerationRange(List<Message> messages, Density regenerationLevel)
        {
            if (regenerationLevel[Density.Subunit.kilogram_per_cubic_meter] < 30d || regenerationLevel[Density.Subunit.kilogram_per_cubic_meter] > 120d)
            {
                messages.Add(new Message(MessageType.Info, ErrorStrings.Info_RegenerationLevelOutOfRange));
                return;
            }
            messages.Add(new Message(MessageType.Info, ErrorStrings.Info_RegenerationLevelInRange));
        }

        /// <summary>
        /// One entry per conventional and nonconventional species, keyed by short name;
        /// ToDictionary throws if two species share a short name, and every unlisted species gets
        /// the same default array instance.
        /// </summary>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction)
        {
            return stream.Conventional.AllSpecies
                .Concat(stream.Nonconventional.AllSpecies)
                .ToDictionary(
                    s => s.ShortName,
                    s => mHelper.Splits.ContainsKey(s.ShortName) ? mHelper.Splits[s.ShortName] : defaultSplitFraction);
        }

        /// <summary>
        /// Sums the water used by each regeneration step and spreads it over the whole cycle as a
        /// waste flow; for example, 50 m³ over a 25 h cycle is 2 m³/h. Recovery is 1 minus waste
        /// mass rate over feed mass rate, so a 40 m³/h feed at the same density recovers 0.95.
        /// </summary>
        private void DoRegenerationCalculations(Stream feedStream, Volume resinVolume, Area crossSectionalArea, double sbaIonicLoad,
            Mass NaOHQuantityAt100Percent, Mass NaOHQuantityAsCaCO3, Time runTime, out Percentage flowSplitRatio, out MassRate comp50InBackWashInlet)
        {
            Volume backwashVolume = mParameters.BackwashRate * mParameters.BackwashTime * crossSectionalArea;
            Volume middleCollectorFlushVolume = mParameters.MiddleCollectorFlushRate * mParameters.MiddleCollectorFlushTime * crossSectionalArea;
            // Pure NaOH mass over 1000 kg/m³ gives a volume, which is then divided by the
            // injection mass fraction; for example, 300 kg at 4 percent is 0.3 / 0.04 = 7.5 m³.
            Volume causticInjectionVolume = NaOHQuantityAt100Percent / NaOH_DENSITY / mParameters.CausticInjectionConcentration[SpeciesSubunit.MassFraction];
            // Displacement uses the same volume as the injection.
            Volume causticDisplacementVolume = causticInjectionVolume;
            VolumeRate causticFlowRate = causticInjectionVolume / mParameters.CausticInjectionTime;
            // Pre-injection dilution is 5/6 of the caustic flow over the pre-injection time.
            Volume preinjectionDilutionVolume = causticFlowRate * mParameters.CausticPreinjectionTime * 0.8333333333333334;
            Volume preinjectionVolume = causticFlowRate * mParameters.CausticPreinjectionTime;
            Volume causticRinseVolume = resinVolume * mParameters.CausticRinse;
            // Rinse time is 5/6 of the rinse volume over the caustic flow, so the dilution volume
            // on the next line works out to 5/6 of the rinse volume.
            Time causticRinseTime = 0.8333333333333334 * causticRinseVolume / causticFlowRate;
            Volume causticRinseDilutionVolume = causticFlowRate * causticRinseTime;
            Volume fastRinseVolume = resinVolume * mParameters.FastRinse;
            // Fast rinse is timed at the feed volume rate.
            Time fastRinseTime = fastRinseVolume / feedStream.VolumeRate;

            Volume totalRegenerationVolume = backwashVolume + middleCollectorFlushVolume + causticInjectionVolume + causticDisplacementVolume
                + preinjectionDilutionVolume + preinjectionVolume + causticRinseVolume + causticRinseDilutionVolume + fastRinseVolume;
            Time regenerationTime = mParameters.BackwashTime + mParameters.CausticInjectionTime + mParameters.CausticPreinjectionTime
                + mParameters.MiddleCollectorFlushTime + causticRinseTime + fastRinseTime;
            Time totalCycleTime = regenerationTime + runTime;

            MassRate regenerationWasteRate = totalRegenerationVolume / totalCycleTime * feedStream.Calculated.Density;
            // Average NaOH concentration in mg per litre over all the regeneration water.
            SodiumHydroxide causticConcentration = new SodiumHydroxide(
                NaOHQuantityAt100Percent[Mass.Subunit.milligram] / totalRegenerationVolume[Volume.Subunit.liter], SpeciesSubunit.MilligramPerLiter);
            // Scaled from NaOH to hydroxide by formula weights and multiplied by the waste flow,
            // giving the hydroxide mass rate that leaves with the waste.
            MassRate hydroxideRate = new Hydroxide(
                causticConcentration[SpeciesSubunit.MilligramPerLiter] * Hydroxide.FORMULA_WEIGHT / SodiumHydroxide.FORMULA_WEIGHT, SpeciesSubunit.MilligramPerLiter) * regenerationWasteRate;

            // Converted to a hydrogen mass rate by the formula-weight ratio and negated, so
            // CalculateOutputpH adds it to the waste balance as a removal.
            comp50InBackWashInlet = -hydroxideRate * (Hydrogen.FORMULA_WEIGHT / Hydroxide.FORMULA_WEIGHT);
            // If the waste mass rate exceeds the feed mass rate, this ratio goes negative.
            flowSplitRatio = new Percentage(1d - regenerationWasteRate / feedStream.MassRate, Percentage.Subunit.ratio);

            Output.RegenerationTime = regenerationTime;
            Output.RunTime = runTime;
            Output.TotalCycleTime = totalCycleTime;
            Output.WaterRecovery = flowSplitRatio;
        }

        private Area GetCrossSectionalArea()
        {
            return Math.PI / 4 * Length.Square(mParameters.Diameter);
        }

        /// <summary>
        /// Sums ppm as CaCO3 over conventional species of the given type, skipping any that lack
        /// that subunit; with no match the result is 0.
        /// </summary>
        private static double TotalSpeciesCaCO3(Stream s, SpeciesType type)
        {
            double total = 0d;
            foreach (ISpecies species in s.Conventional.AllSpecies.Where(a => a.Type == type))
            {
                if (species.AvailableSubunits.HasFlag(SpeciesSubunit.PpmAsCaCO3))
                {
                    total += species[SpeciesSubunit.PpmAsCaCO3];
                }
            }
            return total;
        }

        /// <summary>
        /// Takes total carbonate and silica off the anion sum and adds back the speciated CO3, HCO3
        /// and OH; for example, 250 − 60 − 10 + 40 + 15 + 0 = 235.
        /// </summary>
        private double GetTotalAnionsAsCaCO3(Stream s)
        {
            return TotalSpeciesCaCO3(s, SpeciesType.Anion)
                - s.Conventional.TotalCO3[SpeciesSubunit.PpmAsCaCO3]
                - s.Conventional.SiO2[SpeciesSubunit.PpmAsCaCO3]
                + s.Calculated.CO3[SpeciesSubunit.PpmAsCaCO3]
                + s.Calculated.HCO3[SpeciesSubunit.PpmAsCaCO3]
                + s.Calculated.OH[SpeciesSubunit.PpmAsCaCO3];
        }

        /// <summary>
        /// Adds silica back, plus CO2 converted from mg/L to CaCO3 terms by the ratio of equivalent
        /// weights.
        /// </summary>
        private double GetIonicLoad(Stream s, double totalAnions)
        {
            return totalAnions + s.Conventional.SiO2[SpeciesSubunit.PpmAsCaCO3]
                + s.Calculated.CO2[SpeciesSubunit.MilligramPerLiter] * CalciumCarbonate.EQUIVALENT_WEIGHT / CarbonDioxide.EQUIVALENT_WEIGHT;
        }

        /// <summary>
        /// Target silica divided by the silica, temperature and sodium factors gives a regeneration
        /// factor, which a power law turns into kg/m³. A resin type other than the two listed
        /// leaves the level at 0.
        /// </summary>
        private Density GetRegenerationLevel(Stream feedStream, Percentage SiO2PerTA)
        {
            double silicaFactor = GetSilicaPerTACF(SiO2PerTA);
            double firstTemperatureFactor = 0.5555 * Math.Exp(0.0398 * feedStream.Temperature[Temperature.Subunit.Celsius]);
            double secondTemperatureFactor = 2.1589 * Math.Exp(-0.03 * feedStream.Temperature[Temperature.Subunit.Celsius]);
            double sodiumFactor = 1.2553 * Math.Exp(0.0738 * feedStream.Conventional.Na[SpeciesSubunit.PpmAsCaCO3]);
            // The target is read in ppm as CaCO3, the same unit the factors are fitted to in
            // Solve's prediction branch.
            double regenerationFactor = mParameters.OutletSilica[SpeciesSubunit.PpmAsCaCO3] / (silicaFactor * firstTemperatureFactor * secondTemperatureFactor * sodiumFactor);

            double regenerationLevel = 0d;
            if (mParameters.ResinType == SBAResinType.AMBERJET4200Cl)
            {
                // For example, a factor of 0.1 gives 3.5031 × 0.1^-0.578 ≈ 13.2 kg/m³.
                regenerationLevel = 3.5031 * Math.Pow(regenerationFactor, -0.578);
            }
            else if (mParameters.ResinType == SBAResinType.AMBERJET4400Cl)
            {
                regenerationLevel = 3.5031 * Math.Pow(regenerationFactor, -0.578);
            }
            return new Density(regenerationLevel, Density.Subunit.kilogram_per_cubic_meter);
        }

        /// <summary>
        /// The factor is 0.2 below 1 percent silica and 0.2 per percent from 1 percent on, so 5
        /// percent gives 1.0 and the two pieces meet at 1 percent.
        /// </summary>
        private double GetSilicaPerTACF(Percentage SiO2PerTA)
        {
            double correctionFactor;
            if (SiO2PerTA[Percentage.Subunit.percent] < 1d)
            {
                correctionFactor = 0.2;
            }
            else
            {
                correctionFactor = 0.2 * SiO2PerTA[Percentage.Subunit.percent];
            }
            return correctionFactor;
        }

        /// <summary>
        /// Power law in the regeneration level for each resin type, multiplied by the CaCO3
        /// equivalent weight in g/mol and returned in kg/m³. For example, 4200Cl at 64 kg/m³ gives
        /// 0.0879 × 64^0.4898 ≈ 0.67 before that multiplication, and an unlisted resin type gives
        /// 0.
        /// </summary>
        private Density GetExchangeCapacity(Density regenerationLevel)
        {
            double capacity = 0d;
            if (mParameters.ResinType == SBAResinType.AMBERJET4200Cl)
            {
                capacity = 0.0879 * Math.Pow(regenerationLevel[Density.Subunit.kilogram_per_cubic_meter], 0.4898);
            }
            else if (mParameters.ResinType == SBAResinType.AMBERJET4400Cl)
            {
                capacity = 0.0988 * Math.Pow(regenerationLevel[Density.Subunit.kilogram_per_cubic_meter], 0.465);
            }
            return new Density(capacity * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole], Density.Subunit.kilogram_per_cubic_meter);
        }

        /// <summary>
        /// Run time is active volume × operating capacity × 1000, divided by the load to remove
        /// times the feed volume rate. Operating capacity is exchange capacity scaled by the
        /// sulfate, second-ion, temperature, silica endpoint and derating factors.
        /// </summary>
        private Time GetRunTime(Stream feedStream, double sbaIonicLoad, Volume activeResinVolume, Density exchangeCapacity, double ionincLoad, Percentage SiO2PerTA)
        {
            Percentage sulfateRatio = new Percentage(feedStream.Conventional.SO4[SpeciesSubunit.PpmAsCaCO3] / ionincLoad, Percentage.Subunit.ratio);
            Percentage secondIonRatio = new Percentage(feedStream.Conventional.SO4[SpeciesSubunit.PpmAsCaCO3] / ionincLoad, Percentage.Subunit.ratio);

            // For 4400Cl both factors are 1; an unlisted resin type leaves them at 0, which makes
            // capacity and run time 0.
            double sulfateFactor = 0d;
            double secondIonFactor = 0d;
            if (mParameters.ResinType == SBAResinType.AMBERJET4200Cl)
            {
                sulfateFactor = 0.0016 * sulfateRatio[Percentage.Subunit.percent] + 0.9232;
                secondIonFactor = 0.0015 * secondIonRatio[Percentage.Subunit.percent] + 0.9718;
            }
            else if (mParameters.ResinType == SBAResinType.AMBERJET4400Cl)
            {
                sulfateFactor = 1d;
                secondIonFactor = 1d;
            }

            double temperatureC = feedStream.Temperature[Temperature.Subunit.Celsius];
            double silicaPercent = SiO2PerTA[Percentage.Subunit.percent];
            double temperatureFactor = 0d;
            // The factor is linear in °C, with slope and intercept picked by silica percent. From
            // 5 to 25 and from 25 to 50 percent it blends linearly between the neighbouring lines;
            // for example, at 25 °C and 5 percent or less it is 0.002 × 25 + 0.95 = 1.0.
            if (silicaPercent <= 5d)
            {
                temperatureFactor = 0.002 * temperatureC + 0.95;
            }
            else if (silicaPercent <= 25d)
            {
                // At 25 percent the subtracted term vanishes, leaving the upper line; at 5 percent
                // the whole gap is removed, giving the ≤5 percent line.
                temperatureFactor = 0.0032 * temperatureC + 0.85 - (0.0032 * temperatureC + 0.85 - (0.002 * temperatureC + 0.95)) / 20d * (25d - silicaPercent);
            }
            else if (silicaPercent <= 50d)
            {
                // At 50 percent this gives the upper line; at 25 percent the whole gap is removed,
                // leaving 0.0032 × T + 0.84.
                temperatureFactor = 0.0046 * temperatureC + 0.719 - (0.0046 * temperatureC + 0.719 - (0.0032 * temperatureC + 0.84)) / 25d * (50d - silicaPercent);
            }
            else
            {
                temperatureFactor = 0.0053 * temperatureC + 0.6235;
            }

            double operatingCapacity = exchangeCapacity[Density.Subunit.kilogram_per_cubic_meter] * sulfateFactor * secondIonFactor * temperatureFactor
                * mParameters.SilicaEndpointCorrectionFactor * mParameters.DeratingFactor;
            // Run time grows in direct proportion to capacity and active volume and shrinks with
            // load times flow.
            return activeResinVolume * operatingCapacity * 1000d / (sbaIonicLoad * feedStream.VolumeRate);
        }

        /// <summary>
        /// For example, 64 kg/m³ × 4.56 m³ ≈ 292 kg.
        /// </summary>
        private Mass GetNaOHQuantity(Density regenerationLevel, Volume activeResinVolume)
        {
            return activeResinVolume * regenerationLevel;
        }

        /// <summary>
        /// Lets control loops read parameters as plain doubles, using metres, seconds, m/s,
        /// kilograms or a mass fraction; an unknown name throws NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case "BackwashRate":
                    return mParameters.BackwashRate[Velocity.Subunit.meter_per_second];
                case "BackwashTime":
                    return mParameters.BackwashTime[Time.Subunit.second];
                case "BedDepth":
                    return mParameters.BedDepth[Length.Subunit.meter];
                case "CausticFlowrate":
                    return mParameters.CausticFlowrate;
                case "CausticInjectionConcentration":
                    return mParameters.CausticInjectionConcentration[SpeciesSubunit.MassFraction];
                case "CausticInjectionTime":
                    return mParameters.CausticInjectionTime[Time.Subunit.second];
                case "CausticPreinjectionTime":
                    return mParameters.CausticPreinjectionTime[Time.Subunit.second];
                case "CausticRinse":
                    return mParameters.CausticRinse;
                case "DeratingFactor":
                    return mParameters.DeratingFactor;
                case "Diameter":
                    return mParameters.Diameter[Length.Subunit.meter];
                case "FastRinse":
                    return mParameters.FastRinse;
                case "MiddleCollectorFlushRate":
                    return mParameters.MiddleCollectorFlushRate[Velocity.Subunit.meter_per_second];
                case "MiddleCollectorFlushTime":
                    return mParameters.MiddleCollectorFlushTime[Time.Subunit.second];
                case "OutletSilica":
                    return mParameters.OutletSilica[SpeciesSubunit.MassFraction];
                case "RegenerantLevelPerCycle":
                    return mParameters.RegenerantLevelPerCycle[Mass.Subunit.kilogram];
                case "SilicaEndpointCorrectionFactor":
                    return mParameters.SilicaEndpointCorrectionFactor;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Writes each name back in the same unit GetControlParameterValue reads it in, so reading
        /// a value and writing it back keeps it unchanged. Solve reads mParameters, so new values
        /// take effect on the next solve.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case "BackwashRate":
                    mParameters.BackwashRate = new Velocity(value, Velocity.Subunit.meter_per_second);
                    return;
                case "BackwashTime":
                    mParameters.BackwashTime = new Time(value, Time.Subunit.second);
                    return;
                case "BedDepth":
                    mParameters.BedDepth = new Length(value, Length.Subunit.meter);
                    return;
                case "CausticFlowrate":
                    mParameters.CausticFlowrate = value;
                    return;
                case "CausticInjectionConcentration":
                    mParameters.CausticInjectionConcentration = new Dosage(value, SpeciesSubunit.MassFraction);
                    return;
                case "CausticInjectionTime":
                    mParameters.CausticInjectionTime = new Time(value, Time.Subunit.second);
                    return;
                case "CausticPreinjectionTime":
                    mParameters.CausticPreinjectionTime = new Time(value, Time.Subunit.second);
                    return;
                case "CausticRinse":
                    mParameters.CausticRinse = value;
                    return;
                case "DeratingFactor":
                    mParameters.DeratingFactor = value;
                    return;
                case "Diameter":
                    mParameters.Diameter = new Length(value, Length.Subunit.meter);
                    return;
                case "FastRinse":
                    mParameters.FastRinse = value;
                    return;
                case "MiddleCollectorFlushRate":
                    mParameters.MiddleCollectorFlushRate = new Velocity(value, Velocity.Subunit.meter_per_second);
                    return;
                case "MiddleCollectorFlushTime":
                    mParameters.MiddleCollectorFlushTime = new Time(value, Time.Subunit.second);
                    return;
                case "OutletSilica":
                    // A value above zero switches Solve into the mode that derives the
                    // regeneration level from this target.
                    mParameters.OutletSilica = new Silica(value, SpeciesSubunit.MassFraction);
                    return;
                case "RegenerantLevelPerCycle":
                    // Solve uses this mass only when OutletSilica is not above zero.
                    mParameters.RegenerantLevelPerCycle = new Mass(value, Mass.Subunit.kilogram);
                    return;
                case "SilicaEndpointCorrectionFactor":
                    mParameters.SilicaEndpointCorrectionFactor = value;
                    return;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
