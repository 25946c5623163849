using System;
using System.Collections.Generic;
using System.Linq;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Modeling.UnitOperation.Helpers;


namespace Bratero.Modeling.UnitOperation.SoftenerInternal
{
    /// <summary>
    /// Ion-exchange softener unit model. Solve produces exactly two output streams, treated water
    /// first and waste water second, and fills Output and Messages on each call.
    /// </summary>
    public class SoftenerModel : UnitModel
    {
        /// <summary>
        /// Factor applied to the resin capacity term ClMasterDosagePerResin, so 0.9 takes 10% off
        /// the computed capacity.
        /// </summary>
        private const double DERATING_FACTOR = 0.9;
        /// <summary>
        /// Gets the method or accessor which implements the Output property.
        /// <para>See Also:
        /// <seealso cref="SoftenerOutputParameters"/>
        /// </para>
        /// </summary>
        public SoftenerOutputParameters Output { get; set; }

        /// <summary>
        /// Density used both for the NaCl solution volume and for the feed mass flow in the
        /// breakthrough time, so a change here moves both results.
        /// </summary>
        private readonly Density NaCl_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);

        protected SoftenerInputParameters mParameters;

        /// <summary>
        /// Creates a new instance of a Softener unit model given the id of the unit operation
        /// and the various parameters required to model its behavior.
        /// </summary>
        /// <param name="unitOpId">Id name for the unit operation. Cannot be null or an empty string.</param>
        /// <param name="parameters">Parameters describing the behavior of the softener unit op.</param>
        /// <param name="controlLoops">An optional list of control loops for controlling the behavior of this unit op.</param>
        /// <param name="products">(0-N) Optional list of products added to the unit operation.</param>
        public SoftenerModel(string unitOpId, SoftenerInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// The copy shares the same mParameters instance as the original, so
        /// SetControlParameterValue on one model also changes the other. The cast fails if original
        /// is not a SoftenerModel.
        /// </summary>
        public SoftenerModel(UnitModel original)
            : base(original)
        {
            mParameters = (original as SoftenerModel).mParameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new SoftenerModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new SoftenerOutputParameters();
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Output is cleared first because CalculateSoftener reads and writes
            // Output.OutletHardness while it computes.
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            //no mixer necessary, only one incoming stream allowed
            Stream feedInStream = inStreams.FirstOrDefault().DeepClone();
            // Products are mixed into a clone of the first inlet stream, so the caller's stream is
            // never changed.
            if (Products.Any())
            {
                feedInStream = MixProducts(feedInStream, Products, ProductStreams);
            }
            //Speciate feedStream by pH and Temperature
            feedInStream.SpeciateByH();

            List<Message> modelmessages = new List<Message>();

            Hardness feedHardness = this.GetTotalHardness(feedInStream);
            //Evaluate softener
            IEnumerable<Stream> softenedStreams = null;
            // When the feed is already below the target hardness (FirstCase), or carries no
            // hardness (SecondCase), the feed is passed through. A zero feed hardness would
            // otherwise divide by zero in the breakthrough terms.
            if ((mParameters.CalculationMode == SoftenerCalculationMode.FirstCase && feedHardness < mParameters.OutletHardness) ||
                (mParameters.CalculationMode == SoftenerCalculationMode.SecondCase && feedHardness == Hardness.Zero))
            {
                softenedStreams = CalculateSoftenerWithNoSeperation(feedInStream, modelmessages);
            }
            else
            {
                softenedStreams = CalculateSoftener(feedInStream, modelmessages, feedHardness);
            }
            //Set water inlet and water outlet streams

            //Softened Water Stream
            List<string> outStreamIds = targetStreamIds.ToList();
            // Both calculation paths return two streams, and targetStreamIds must hold at least
            // two ids. Index 0 is treated water and index 1 is waste.
            List<Stream> outStreams = softenedStreams.ToList();
            Stream tempTreatedWaterStream = outStreams[0];

            Stream tempWastedWaterStream = outStreams[1];

            tempTreatedWaterStream.Id = outStreamIds[0];
            tempTreatedWaterStream.SpeciateByH();

            tempWastedWaterStream.Id = outStreamIds[1];
            tempWastedWaterStream.SpeciateByH();

            OutputStreams = new[] { tempTreatedWaterStream, tempWastedWaterStream };
            this.Messages = modelmessages;
        }

        /// <summary>
        /// The Case where Outlet hardness Input is not valid, it passes feed steam to outlet without changing anything
        /// </summary>
        /// <param name="feedStream"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        static IEnumerable<Stream> CalculateSoftenerWithNoSeperation(Stream feedStream, List<Message> messages)
        {

            // A 99.9% split keeps almost all flow in the treated stream. For example, a feed of 10
            // m3/h gives 9.99 m3/h treated and 0.01 m3/h waste, with no species separated.
            Percentage recoveryRatio = new Percentage(99.9, Percentage.Subunit.percent);

            IEnumerable<Stream> splittedStream = Split(feedStream, new[] { recoveryRatio[Percentage.Subunit.ratio], 1 - recoveryRatio[Percentage.Subunit.ratio] });

            messages.Add(new Message(MessageType.Warn, ErrorStrings.SoftenerNoSeperation));

            return splittedStream;
        }

        /// <summary>
        /// Softening algortihm, Two cases, Naming convention follows the documentation 
        /// </summary>
        /// <param name="feedStream"></param>
        /// <param name="messages"></param>
        /// <param name="totalHardness"></param>
        private IEnumerable<Stream> CalculateSoftener(Stream feedStream, List<Message> messages, Hardness totalHardness)
        {
            double TDSCF = CalculateTDSCorrectionFactor(feedStream);

            // The sodium share of total cations is taken in meq/l. It divides by zero when the
            // feed has no cations other than H.
            double NaPercentage = feedStream.Conventional.Na[SpeciesSubunit.PpmAsCaCO3] / (double)TotalCations(feedStream) * 100;

            // Linear correction in the sodium percentage. For example, 20% sodium gives
            // 0.0308*20+0.9456 = 1.5616.
            double NaByTCCF = 0.0308 * NaPercentage + .9456;

            // This is the backwash water volume, cross-section times rate times time.
            Volume BackwashVolume = CalculateCrossSectionalArea() * mParameters.BackWashRate * mParameters.BackWashTime;

            Density RegenerantLevel = Density.Zero;

            double NAByAR = 0d;

            Volume resinVolume = CalculateResinVolume();

            double hcf = GetHardnessCF(totalHardness);

            // Below 250 mg/l of sodium as CaCO3 no flow correction is applied. Above that, for
            // example, 10 m3/h gives -0.056+1.032 = 0.976.
            double flowrateCF = feedStream.Conventional.Na[SpeciesSubunit.MilligramPerLiterAsCaCO3] < 250 ? 1 : (-0.0056 * feedStream.VolumeRate[VolumeRate.Subunit.cubic_meter_per_hour]) + 1.0320;

            // Correction based on specific flow (feed flow per resin volume) raised to the power
            // -0.04. Higher loading lowers the factor slowly.
            double ecor = 1.1126 * Math.Pow((feedStream.VolumeRate / resinVolume)[VolumeRatioRate.Subunit.cubic_meter_per_hour_per_cubic_meter], -0.04);

            //6.4- Calucate the Treated Water Usage until Breakthrough
            if (mParameters.CalculationMode == SoftenerCalculationMode.FirstCase)
            {
                // Output was just cleared, so this reads OutletHardness from the new empty output.
                // NAByAR is used again only in the SecondCase sodium formula.
                NAByAR = Output.OutletHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3];

                Output.OutletHardness = mParameters.OutletHardness;

                // The target hardness is divided by NaByTCCF*TDSCF before the regenerant level is
                // solved from it.
                Hardness outletHardness = mParameters.OutletHardness / (NaByTCCF * TDSCF);

                double regenerantUsagePerKg = outletHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];

                // The regenerant level is found by inverting the leakage curve of the chosen resin
                // and is never allowed below 70 kg/m3.
                RegenerantLevel = new Density(Math.Max(mParameters.ResinType == ResinType.Amberlite200Na ?
                    416.21 * Math.Exp(-28.12 * regenerantUsagePerKg) : 410.67 * Math.Exp(-27.67 * regenerantUsagePerKg), 70), Density.Subunit.kilogram_per_cubic_meter);
            }
            //6.1- Caculate the NaCl Concentration in Outlet Water
            else if (mParameters.CalculationMode == SoftenerCalculationMode.SecondCase)
            {
                //6.2- Calculate the Regenartion Level Based on RegenerantUsage
                RegenerantLevel = mParameters.RegenerantLevelPerCycle / this.CalculateResinVolume();

                // Leakage per kg falls exponentially with the regenerant level. For example, 100
                // kg/m3 gives 0.1024*e^-0.7, about 0.0509, for Amberlite200Na.
                double regenerantUsagePerKg = mParameters.ResinType == ResinType.Amberlite200Na ? 0.1024 * Math.Exp(-0.007 * RegenerantLevel[Density.Subunit.kilogram_per_cubic_meter]) : 0.1027 * Math.Exp(-0.007 * RegenerantLevel[Density.Subunit.kilogram_per_cubic_meter]);

                //5.1- Calculate NaByAR
                NAByAR = (NaByTCCF * TDSCF) * (regenerantUsagePerKg * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

                //6.1- Caculate the NaCl Concentration in Outlet Water
                this.Output.OutletHardness = new Hardness(NAByAR, SpeciesSubunit.MilligramPerLiterAsCaCO3);

            }
            //5- NaByAR Calculation, Quality of NaByAR depends on ResinType.
            Density NaByAR = Density.Zero;

            // Any resin type other than the two handled here leaves NaByAR at zero, which makes
            // the capacity and breakthrough time zero.
            if (mParameters.ResinType == ResinType.Amberlite200Na)
            {
                NaByAR = new Density(
                    0.1930 * Math.Pow(RegenerantLevel[Density.Subunit.kilogram_per_cubic_meter], 0.3938)
                , Density.Subunit.kilogram_per_cubic_meter);
            }
            else if (mParameters.ResinType == ResinType.AMBERLITEIR120Na)
            {
                NaByAR = new Density(
                  0.1789 * Math.Pow(RegenerantLevel[Density.Subunit.kilogram_per_cubic_meter], 0.399)
                  , Density.Subunit.kilogram_per_cubic_meter);

            }

            // Resin exchange capacity after all correction factors. It is the numerator of the
            // breakthrough time and of the backwash volume.
            Density ClMasterDosagePerResin = NaByAR * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * hcf * flowrateCF * ecor * DERATING_FACTOR;

            //7- Breakthrough Gross Treated Production (m3)
            Time BreakthroughGrossTreatedProduction = (resinVolume * ClMasterDosagePerResin / ((totalHardness / 1000000) * (feedStream.VolumeRate * NaCl_DENSITY)));


            //8- Calculate the Regenartion
            //8.1- Backwash
            //8.2- SR
            //8.3- FR

            Mass resinRegenerationUsage = resinVolume * RegenerantLevel;

            // NaClConcentration is read in mg/l and treated as a plain divisor, so a zero
            // concentration makes the result divide by zero.
            Volume NaClSaltUsage = resinRegenerationUsage / mParameters.NaClConcentration[SpeciesSubunit.MilligramPerLiter] / NaCl_DENSITY;

            Volume SlowRinseVolume = resinVolume * mParameters.SlowRinse;

            Volume FastRinseVolume = resinVolume * mParameters.FastRinse;

            Volume TotalRinseVolume = BackwashVolume + NaClSaltUsage + SlowRinseVolume + FastRinseVolume;

            // The slow rinse time is the slow rinse bed volumes divided by 8, in hours. For
            // example, 4 bed volumes give 0.5 h.
            Time SlowRinseTime = new Time(SlowRinseVolume / resinVolume / 8, Time.Subunit.hour);

            Time RinseTime = FastRinseVolume / feedStream.VolumeRate + SlowRinseTime + mParameters.InjectionTime + mParameters.BackWashTime;

            //9.1- Calculate Cycle Time
            Time CycleTime = BreakthroughGrossTreatedProduction + RinseTime;

            //9.2- Calculate Cycle Time Requirement
            VolumeRate CycleTimeRequirement = TotalRinseVolume / CycleTime;

            //9.3- Caulcuate Regenerant Usage
            Output.RegenerantUsage = resinRegenerationUsage / CycleTime;

            //10- Calculate the Sodium in Outlet
            Sodium outputSodium = Sodium.Zero;
            //7.4- Calculate mOUtletSodium, It is based on calculation mode.
            if (mParameters.CalculationMode == SoftenerCalculationMode.FirstCase)
            {
                outputSodium = new Sodium(((totalHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] - mParameters.OutletHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3]) + feedStream.Conventional.Na[SpeciesSubunit.MilligramPerLiterAsCaCO3]), SpeciesSubunit.MilligramPerLiterAsCaCO3);
            }
            else if (mParameters.CalculationMode == SoftenerCalculationMode.SecondCase)
            {
                outputSodium = new Sodium(((totalHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] - NAByAR) + feedStream.Conventional.Na[SpeciesSubunit.MilligramPerLiterAsCaCO3]), SpeciesSubunit.MilligramPerLiterAsCaCO3);
            }
            //10.1- Calculate Soft Water Density (g/L)
            Density softWaterDensity = resinRegenerationUsage / TotalRinseVolume;

            //10.2- Calculate Soft Water Na Content (g/L)
            Density softWaterNaContent = softWaterDensity * (Sodium.FORMULA_WEIGHT / (Sodium.FORMULA_WEIGHT + Chloride.FORMULA_WEIGHT));

            //10.3- Calculate Soft Water Cl Contetn (g/l)
            Density softWaterClContent = softWaterDensity * (Chloride.FORMULA_WEIGHT / (Sodium.FORMULA_WEIGHT + Chloride.FORMULA_WEIGHT));

            //10.4- Calculate Soft Water Na Content (kg/h) = Soft Water Na Content *Cycle Time Requirement
            MassRate softWaterNaContentKGPerHour = softWaterNaContent * CycleTimeRequirement;

            //10.5- Calculate Soft Water Cl COntent (kg/h) Soft Water Cl Content * Cycle Time Requirement)
            MassRate softWaterClContentKGPerHour = softWaterClContent * CycleTimeRequirement;

            //11. Calculate Backwash Volume Consumption  (m3/h)
            Volume backwashSaltConsumption = resinVolume * ClMasterDosagePerResin / ((totalHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] / 1000000) * NaCl_DENSITY);

            // Fraction of the cycle volume that is service flow rather than rinse. It sets the
            // treated/waste split, so values near 1 send almost all flow to treated water.
            Percentage BreakthroughVolumePercentage = new Percentage(backwashSaltConsumption / (backwashSaltConsumption + TotalRinseVolume), Percentage.Subunit.ratio);
            Output.BackwashRequirement = feedStream.VolumeRate * (1 - BreakthroughVolumePercentage[Percentage.Subunit.ratio]);



            // This must follow the sodium/OutletHardness setup because the split helper reads
            // Output.OutletHardness against the feed hardness.
            Dictionary<string, double[]> speciesComponentSplitFractions = GetSpeciesComponentSplittFractions(feedStream, BreakthroughVolumePercentage);
            //12. Set Up Conventional and NonConventional Species of Treated Water Stream and Waste Water Stream
            List<Stream> outStreams = UnitModel.ComponentSplitter(feedStream, new[] { BreakthroughVolumePercentage[Percentage.Subunit.ratio], 1 - BreakthroughVolumePercentage[Percentage.Subunit.ratio] }, speciesComponentSplitFractions).ToList();


            Stream treatedWaterStream = outStreams[0];
            Stream wasteWaterStream = outStreams[1];

            Output.CycleTime = RinseTime + BreakthroughGrossTreatedProduction;


            // Must run after the split, since it overwrites Na and Cl on the split streams using
            // their mass rates.
            CalculateOutputSodium(feedStream, softWaterNaContentKGPerHour, softWaterClContentKGPerHour, outputSodium, treatedWaterStream, wasteWaterStream);

            // Replaces the target or estimated hardness with the hardness actually present in the
            // treated stream.
            Output.OutletHardness = GetTotalHardness(treatedWaterStream);

            // May add a minimum-regenerant warning. It does not change the returned streams.
            ValidateRegenerantLevel(messages, feedStream, treatedWaterStream.MassRate, outputSodium, softWaterNaContentKGPerHour, resinVolume, BackwashVolume, SlowRinseVolume, FastRinseVolume, flowrateCF, RinseTime);

            return new List<Stream> { treatedWaterStream, wasteWaterStream };

        }

        /// <summary>
        /// 5.3- If the “NaCl Usage in SWNaFlowInKgPerHour” stream is less than 0, regenerant usage is adjusted.
        /// This is stated as: “Regeneration with salt too low” warning message. 
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="feedStream"></param>
        /// <param name="newFlow"></param>
        /// <param name="outputSodium"></param>
        /// <param name="SWNaFlowInKgPerHour"></param>
        /// <param name="resinVolume"></param>
        /// <param name="BackwashVolume"></param>
        /// <param name="SlowRinseVolume"></param>
        /// <param name="FastRinseVolume"></param>
        /// <param name="NaCF"></param>
        /// <param name="totalRegenTime"></param>
        private void ValidateRegenerantLevel(List<Message> messages, Stream feedStream, MassRate newFlow, Sodium outputSodium, MassRate SWNaFlowInKgPerHour, Volume resinVolume, Volume BackwashVolume, Volume SlowRinseVolume, Volume FastRinseVolume, double NaCF, Time totalRegenTime)
        {
            MassRate feedSodiumRate = feedStream.Conventional.Na * newFlow;

            MassRate removedSodiumRate = outputSodium * newFlow;

            // When no sodium is removed, the full feed sodium flow counts as usage.
            MassRate NaClUsageInKgPerHour = (removedSodiumRate != MassRate.Zero) ? (feedSodiumRate - removedSodiumRate) : feedSodiumRate;

            MassRate NaClUsageInKgPerHourWitWaterRinse = NaClUsageInKgPerHour + SWNaFlowInKgPerHour;

            /*Soft Water Na Output Flow May be negative. If this is the case "Regeneration with salt too low" warning message should be shown.
             */
            if (NaClUsageInKgPerHourWitWaterRinse < MassRate.Zero)
            {

                // The search starts at the configured per-cycle regenerant mass and, after each
                // pass, adds 5 kg until the sodium balance turns positive.
                Mass minRegenerantLevel = mParameters.RegenerantLevelPerCycle;

                // The loop has no iteration cap. It ends only once the recomputed balance rises
                // above zero, and the entry test (< 0) differs from this loop test (<= 0).
                while (NaClUsageInKgPerHourWitWaterRinse <= MassRate.Zero)
                {
                    double regenerantUsagePerKg = 0;

                    Density updateRegenerantLevel = minRegenerantLevel / resinVolume;

                    regenerantUsagePerKg = mParameters.ResinType == ResinType.Amberlite200Na ? 0.1024 * Math.Exp(-0.007 * updateRegenerantLevel[Density.Subunit.kilogram_per_cubic_meter]) : 0.1027 * Math.Exp(-0.007 * updateRegenerantLevel[Density.Subunit.kilogram_per_cubic_meter]);


                    double tdsCF = CalculateTDSCorrectionFactor(feedStream);

                    double NaByTCCF = CalculateNaByTCCorrectionFactor(feedStream);

                    Hardness feedHardness = GetTotalHardness(feedStream);

                    double hCF = GetHardnessCF(feedHardness);

                    double NaByAR = (NaByTCCF * tdsCF) * (regenerantUsagePerKg * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

                    // Sodium leaving the bed as CaCO3, computed as feed hardness minus leakage
                    // plus feed sodium.
                    double ClMasterDosagePerResin = (double)feedHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] - NaByAR + feedStream.Conventional.Na[SpeciesSubunit.MilligramPerLiterAsCaCO3];

                    Mass RegenerationSalt = resinVolume * updateRegenerantLevel;

                    Volume NaClSaltUsage = RegenerationSalt / mParameters.NaClConcentration[SpeciesSubunit.MilligramPerLiter] / NaCl_DENSITY;

                    double grRegenActual = (ClMasterDosagePerResin * Sodium.FORMULA_WEIGHT) / CalciumCarbonate.EQUIVALENT_WEIGHT;

                    Volume TotalRinseVolume = BackwashVolume + NaClSaltUsage + SlowRinseVolume + FastRinseVolume;

                    double NaByARPre180730 = (mParameters.ResinType == ResinType.Amberlite200Na ? 0.1930 * Math.Pow(updateRegenerantLevel[Density.Subunit.kilogram_per_cubic_meter], 0.3938) :
                    0.1789 * Math.Pow(updateRegenerantLevel[Density.Subunit.kilogram_per_cubic_meter], 0.399)) * (CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

                    double ecor = 1.1126 * Math.Pow((feedStream.VolumeRate / resinVolume)[VolumeRatioRate.Subunit.cubic_meter_per_hour_per_cubic_meter], -0.04);

                    double ClMasterDosagePerResinPre180730 = NaByARPre180730 * hCF * NaCF * ecor * DERATING_FACTOR;

                    // The regeneration time passed in is added to the breakthrough time here,
                    // unlike the main calculation, which adds it separately.
                    Time BreakthroughGrossTreatedProduction = resinVolume * 1000 * ClMasterDosagePerResinPre180730 / ((double)feedHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] * feedStream.VolumeRate) + totalRegenTime;

                    Density softWaterDensity = (RegenerationSalt * 1000 / TotalRinseVolume);

                    MassRate TotalRinseRate = (TotalRinseVolume / BreakthroughGrossTreatedProduction) * (feedStream.Calculated.Density);

                    Volume resinTotalUsage = (resinVolume * (1000000) * ClMasterDosagePerResinPre180730) / ((double)feedHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] * (1000));

                    double OutletRinseVFDataAsDecimal = resinTotalUsage / (resinTotalUsage + (TotalRinseVolume));

                    MassRate OutletFlowmKgPerH = feedStream.MassRate * OutletRinseVFDataAsDecimal;

                    removedSodiumRate = (grRegenActual * (OutletFlowmKgPerH)) / 1000000;

                    MassRate softWaterNaContent = ((softWaterDensity) * (Sodium.FORMULA_WEIGHT / (Sodium.FORMULA_WEIGHT + Chloride.FORMULA_WEIGHT))) * ((TotalRinseRate) / ((feedStream.Calculated.Density) * 1000));

                    NaClUsageInKgPerHour = feedSodiumRate;

                    NaClUsageInKgPerHour = removedSodiumRate != MassRate.Zero ? (NaClUsageInKgPerHour - removedSodiumRate) : NaClUsageInKgPerHour;

                    NaClUsageInKgPerHourWitWaterRinse = NaClUsageInKgPerHour + softWaterNaContent;

                    minRegenerantLevel += new Mass(5, Mass.Subunit.kilogram);// adds 5 kg until the regenerant level is admissible.

                }

                // The reported level is one 5 kg step above the last level actually evaluated,
                // because the increment runs before the loop test.
                messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.SoftenerMinumRegenerantLevel, minRegenerantLevel[Mass.Subunit.kilogram])));
            }

        }
        /// <summary>
        /// 7-Soft Water Output in Kg/h
        ///  Sets the sodium of the treated water stream and the sodium and chloride of the waste water stream,
        ///  where the waste water also receives the sodium and chloride flows of the regeneration.
        /// </summary>
        /// <param name="feedStream"></param>
        /// <param name="NaBWInKgS"></param>
        /// <param name="ClBWInKgS"></param>
        /// <param name="NaOut"></param>
        /// <param name="treatedWaterStream"></param>
        /// <param name="wasteWaterStream"></param>
        private void CalculateOutputSodium(Stream feedStream, MassRate NaBWInKgS, MassRate ClBWInKgS, Sodium NaOut, Stream treatedWaterStream, Stream wasteWaterStream)
        {
            //Soft Water Output in Kg/h

            MassRate NaInKgPerH;

            // The treated sodium is set first, because the waste sodium below is found by
            // subtracting the treated stream's sodium flow.
            treatedWaterStream.SetData("Na", NaOut[SpeciesSubunit.MilligramPerLiter]);

            NaInKgPerH = feedStream.Conventional.Na * feedStream.MassRate;

            // The treated sodium flow is subtracted only when NaOut is positive. Otherwise all
            // feed sodium is booked to the waste stream.
            NaInKgPerH = (NaOut > Sodium.Zero ? NaInKgPerH - (treatedWaterStream.Conventional.Na * treatedWaterStream.MassRate) : NaInKgPerH);

            // Feed sodium not leaving in treated water, plus regeneration sodium, spread over the
            // waste mass flow. A zero waste mass rate divides by zero.
            double tempVal = (NaInKgPerH + NaBWInKgS) / (wasteWaterStream.MassRate);

            wasteWaterStream.SetData("Na", tempVal);

            MassRate ClInKgPerH = feedStream.Conventional.Cl * feedStream.MassRate;


            // Chloride removal is gated on sodium (NaOut), not on chloride.
            ClInKgPerH = NaOut > Sodium.Zero ? ClInKgPerH - treatedWaterStream.Conventional.Cl * treatedWaterStream.MassRate : ClInKgPerH;

            tempVal = (ClInKgPerH + ClBWInKgS) / (wasteWaterStream.MassRate);

            wasteWaterStream.SetData("Cl", tempVal);
        }

        Dictionary<string, double[]> GetSpeciesComponentSplittFractions(Stream feedStream, Percentage recoveryRatio)
        {
            // The recovery ratio is passed twice, and the outlet/feed hardness ratio gives the
            // hardness fraction that stays in treated water.
            var softenerFractions = SoftenerComponentSplitterHelper.GetSplits(recoveryRatio, new Percentage(recoveryRatio[Percentage.Subunit.ratio], Percentage.Subunit.ratio),
                                                                                new Percentage(Output.OutletHardness / GetTotalHardness(feedStream), Percentage.Subunit.ratio), feedStream);
            Dictionary<string, double[]> addtionalSplittedSpecies = GetSpeciesSplitFractions(feedStream, softenerFractions,
                                                                                                    new[] { recoveryRatio[Percentage.Subunit.ratio], 1 - recoveryRatio[Percentage.Subunit.ratio] });
            return addtionalSplittedSpecies;

        }

        /// <summary>
        /// The sum of conventional Species
        /// TotalHardness = SUMOF() 
        /// {mFeedStream.Al, mFeedStream.Ba, mFeedStream.Ca, mFeedStream.Co, mFeedStream.Cu, 
        /// mFeedStream.Fe3, mFeedStream.Fe2, mFeedStream.Pb, mFeedStream.Mg, mFeedStream.Mn, mFeedStream.Ni, mFeedStream.Sr,
        /// mFeedStream.Zn, mFeedStream.Cd}
        /// </summary>
        /// <param name="feedStream"></param>
        /// <returns></returns>
        Hardness GetTotalHardness(Stream feedStream)
        {
            // Multivalent cations counted as hardness, summed as CaCO3.
            IEnumerable<string> speciesIds = new List<string> { "Al", "Ba", "Ca", "Co", "Cu", "Fe3", "Fe2", "Pb", "Mg", "Mn", "Ni", "Sr", "Zn", "Cd" };
            IEnumerable<ISpecies> unitSpecies = speciesIds.Select(s => feedStream.Conventional[s]);
            return new Hardness(unitSpecies.Sum(s => s[SpeciesSubunit.MilligramPerLiterAsCaCO3]), SpeciesSubunit.MilligramPerLiterAsCaCO3);
        }
        /// <summary>
        /// Hardness correction factor:
        /// hardnessCF = IF(feedHardness &lt; 5, 1, 1.0270 - 0.0049 * feedHardness)
        /// </summary>
        /// <param name="totalhardness"></param>
        /// <returns></returns>
        static double GetHardnessCF(Hardness totalhardness)
        {

            // Hardness is turned into an equivalent count by the CaCO3 equivalent weight before
            // the threshold test. Below 5 the factor is 1; for example, 10 gives 1.027-0.049 =
            // 0.978.
            double feedHardness = totalhardness[SpeciesSubunit.MilligramPerLiterAsCaCO3] / CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];

            return feedHardness < 5 ? 1 : (-0.0049 * feedHardness) + 1.0270;

        }

        private Volume CalculateResinVolume()
        {
            // Bed volume of one cylindrical vessel. NumberOfVessels is not used.
            return Math.PI * Length.Square((mParameters.Diameter / 2)) * mParameters.BedDepth;
        }
        private Area CalculateCrossSectionalArea()
        {
            return Math.PI * Length.Square((mParameters.Diameter / 2));
        }

        /// <summary>
        /// Calculate NaBy/TC Correction Factor for Normal and DoubleAlkali Softening Mode 
        /// Determines relationship between the weight of sodium chloride used to regenerate the resin
        /// bed and the amount of active calcium adsorbed by the bed
        /// </summary>
        /// <param name="feedStream"></param>
        /// <returns></returns>
        double CalculateNaByTCCorrectionFactor(Stream feedStream)
        {
            double NaPercentage = feedStream.Conventional.Na[(SpeciesSubunit.PpmAsCaCO3)] / (double)TotalCations(feedStream) * 100;

            return 0.0308 * NaPercentage + .9456;

        }

        /// <summary>
        /// TotalCations = SUMIF of the conventional cations, excluding H
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        double TotalCations(Stream s)
        {
            double total = 0;


            IEnumerable<ISpecies> speciesTotalBasedCalculation = s.Conventional.AllSpecies.Where(a => a.Type == SpeciesType.Cation);

            foreach (var item in speciesTotalBasedCalculation)
            {
                // Only species with a meq/l unit are counted, and H is left out.
                if (item.AvailableSubunits.HasFlag(SpeciesSubunit.PpmAsCaCO3) && item.ShortName != "H")
                {
                    total += item[SpeciesSubunit.PpmAsCaCO3];
                }
            }
            return total;
        }

        private double CalculateTDSCorrectionFactor(Stream stream)
        {
            // TotalCO3 is left out, then its CO3, HCO3 and OH forms are added from Calculated so
            // carbonate is not counted twice.
            double TDS = stream.Conventional.AllSpecies.Where(s => s.ShortName != "TotalCO3" && s.ShortName != "H" && (s.Type == SpeciesType.Anion || s.Type == SpeciesType.Cation) && s.AvailableSubunits.HasFlag(SpeciesSubunit.PpmAsCaCO3))
                .Sum(s => s[SpeciesSubunit.PpmAsCaCO3]);

            TDS += stream.Calculated.CO3[SpeciesSubunit.PpmAsCaCO3];

            TDS += stream.Calculated.HCO3[SpeciesSubunit.PpmAsCaCO3];

            TDS += stream.Calculated.OH[SpeciesSubunit.PpmAsCaCO3];

            // Below 10 meq/l there is no correction. For example, 20 meq/l gives 0.0252*20^1.5966,
            // about 3.0.
            return TDS < 10 ? 1 : 0.0252 * Math.Pow(TDS, 1.5966);


        }

        /// <summary>
        ///   Adds an info message telling whether the regeneration level lies between 50 and 150 kg/m3.
        /// </summary>
        private void CheckRegenerationRange(List<Message> messages, Density regenerationLevel)
        {
            if (regenerationLevel[Density.Subunit.kilogram_per_cubic_meter] < 50 || regenerationLevel[Density.Subunit.kilogram_per_cubic_meter] > 150)
            {
                messages.Add(new Message(MessageType.Info, ErrorStrings.Info_RegenerationLevelOutOfRange));
            }
            else
            {
                messages.Add(new Message(MessageType.Info, ErrorStrings.Info_RegenerationLevelInRange));
            }
        }

        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, Dictionary<string, double[]> softnerSplitRatio, double[] defaultSplitFraction)
        {
            // Species without a softener-specific split follow the volume split. ToDictionary
            // throws if a short name appears in both conventional and nonconventional lists.
            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName,
                s => softnerSplitRatio.ContainsKey(s.ShortName) ? softnerSplitRatio[s.ShortName] : defaultSplitFraction);
        }

        /// <summary>
        /// Gets the current value of the specified parameter e.g. GetControlParameterValue("Temperature").
        /// </summary>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <returns>The current value, or null if currently not set..</returns>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Units here must match the units used in SetControlParameterValue so a get-then-set
            // round trip keeps the value.
            switch (parameterName)
            {
                case "BedDepth":
                    return mParameters.BedDepth[Length.Subunit.meter];
                case "Height":
                    return mParameters.Height[Length.Subunit.meter];
                case "Diameter":
                    return mParameters.Diameter[Length.Subunit.meter];
                case "NumberOfVessels":
                    return mParameters.NumberOfVessels;
                case "RegenerantLevelPerCycle":
                    return mParameters.RegenerantLevelPerCycle[Mass.Subunit.kilogram];
                case "BackWashTime":
                    return mParameters.BackWashTime[Time.Subunit.second];
                case "BackWashRate":
                    return mParameters.BackWashRate[Velocity.Subunit.meter_per_second];
                case "NaClConcentration":
                    return mParameters.NaClConcentration[SpeciesSubunit.MilligramPerLiter];
                case "SlowRinse":
                    return mParameters.SlowRinse;
                case "FastRinse":
                    return mParameters.FastRinse;
                case "InjectionTime":
                    return mParameters.InjectionTime[Time.Subunit.second];
                case "ResinType":
                    return (int)mParameters.ResinType;
                case "OutletHardness":
                    return mParameters.OutletHardness[SpeciesSubunit.MilligramPerLiterAsCaCO3];
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Sets a control parameter value.
        /// </summary>
        /// <param name="parameterName">The parameter name.</param>
        /// <param name="value">The parameter value.</param>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case "BedDepth":
                    mParameters.BedDepth = new Length(value, Length.Subunit.meter);
                    break;
                case "Height":
                    mParameters.Height = new Length(value, Length.Subunit.meter);
                    break;
                case "Diameter":
                    mParameters.Diameter = new Length(value, Length.Subunit.meter);
                    break;
                case "NumberOfVessels":
                    mParameters.NumberOfVessels = value;
                    break;
                case "RegenerantLevelPerCycle":
                    mParameters.RegenerantLevelPerCycle = new Mass(value, Mass.Subunit.kilogram);
                    break;
                case "BackWashRate":
                    mParameters.BackWashRate = new Velocity(value, Velocity.Subunit.meter_per_second);
                    break;
                case "BackWashTime":
                    mParameters.BackWashTime = new Time(value, Time.Subunit.second);
                    break;
                case "NaClConcentration":
                    mParameters.NaClConcentration = new Dosage(value, SpeciesSubunit.MilligramPerLiter);
                    break;
                case "SlowRinse":
                    mParameters.SlowRinse = value;
                    break;
                case "FastRinse":
                    mParameters.FastRinse = value;
                    break;
                case "InjectionTime":
                    mParameters.InjectionTime = new Time(value, Time.Subunit.second);
                    break;
                case "ResinType":
                    // ResinType round-trips as its integer value, and a value is truncated toward
                    // zero before the cast.
                    mParameters.ResinType = (ResinType)(int)value;
                    break;
                case "OutletHardness":
                    mParameters.OutletHardness = new Hardness(value, SpeciesSubunit.MilligramPerLiterAsCaCO3);
                    break;
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }
}
