/*
 * Sizes an activated carbon filter and splits one inlet stream into a treated stream and a
 * backwash stream. Solve fixes either the diameter or the filtration rate from the other, then
 * gets the bed volume and passes it to CalculateActivatedCarbonFilter. That method runs through
 * void volume, backwashes per day, treated-water TSS and daily backwash mass, in that order, to
 * get a water recovery ratio. GetSpeciesSplitFractions rewrites chlorine and organic
 * concentrations on the cloned inlet before ComponentSplitter divides it. Control loops read and
 * write mParameters through named parameters in SI units, and Solve itself writes Diameter back in
 * filtration-rate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ActivatedCarbon;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Core;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ActivatedCarbon
{
    /// <inheritdoc />
    public class ActivatedCarbonModel : UnitModel
    {
        /// <summary>
        /// Void fraction of the trapped solids. Only 1 − 0.99 = 1% of the void volume is taken as
        /// solid matter when sizing the solids a bed can hold between backwashes.
        /// </summary>
        private const double TSS_PARTICLE_POROSITY = 0.99;
        private const int SG_OF_TSS_PARTICLE = 2;
        private readonly Density REF_WATER_DENSITY = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);
        /// <summary>
        /// The two limits bound the TSS range, in mg/L, where GetTreatedWaterTSS applies its
        /// exponential fit.
        /// </summary>
        private readonly TotalSuspendedSolids INLET_TSS_UPPER_LIMIT = new TotalSuspendedSolids(60, SpeciesSubunit.MilligramPerLiter);
        private readonly TotalSuspendedSolids INLET_TSS_LOWER_LIMIT = new TotalSuspendedSolids(1.2, SpeciesSubunit.MilligramPerLiter);
#pragma warning disable IDE0044 // Add readonly modifier
        private ActivatedCarbonInputParameters mParameters;
#pragma warning restore IDE0044 // Add readonly modifier

        /// <summary>
        /// Activated Carbon Output parameters
        /// </summary>
        public ActivatedCarbonOutputParameters Output { get; set; }

        /// <inheritdoc />
        public ActivatedCarbonModel(UnitModel original)
            : base(original)
        {
            // The argument must be an ActivatedCarbonModel, or the `as` cast yields null and this
            // line throws. The clone uses the original's mParameters value as it is.
            mParameters = (original as ActivatedCarbonModel).mParameters;
        }

        /// <inheritdoc />
        public ActivatedCarbonModel(string unitOpId, ActivatedCarbonInputParameters parameters, IEnumerable<ControlLoop.BaseControlLoop> controlLoops = null, params Streams.Product[] products)
            : base(unitOpId, products)
        {
            // May be null, since the parameter defaults to null.
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <inheritdoc />
        protected internal override UnitModel DeepClone()
        {
            return new ActivatedCarbonModel(this);
        }

        /// <inheritdoc />
        protected internal override void ClearOutput()
        {
            base.ClearOutput();

            // Solve writes into Output straight away, so this fresh instance must exist before
            // those assignments.
            Output = new ActivatedCarbonOutputParameters();
        }

        /// <inheritdoc />
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Streams.Stream> inStreams)
        {
            ClearOutput();
            // This will throw an exception if the in/out streams are invalid
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // The inlet is deep-cloned because GetSpeciesSplitFractions overwrites its OCl, Cl and
            // organic concentrations in place.
            var inletStream = inStreams.FirstOrDefault().DeepClone();
            var messages = new List<Message>();

            if (mParameters.CalculationMode == ActivatedCarbonCalculationMode.FiltrationRate)
            {
                // From area = Q / v and D = √(4·area/π). Example: Q = 0.01π m³/s and v = 0.01 m/s
                // give 4·0.01π/(0.01π) = 4, so D = 2 m.
                var diameter = (4 * inletStream.VolumeRate / (mParameters.FiltrationRate * Math.PI)).Sqrt();
                // Stored back into the parameters so the bed volume below, and later
                // GetControlParameterValue("Diameter"), use the computed diameter.
                mParameters.Diameter = diameter;
                Output.FiltrationRate = mParameters.FiltrationRate;
            }
            else
            {
                // Velocity (FiltrationRate) = volumeRate (length cube/time) / area (length square) 
                var filtrationRate = inletStream.VolumeRate / (Math.PI * Length.Square(mParameters.Diameter) / 4);
                // In this mode the diameter is an input and the velocity is the result.
                Output.FiltrationRate = filtrationRate;
            }

            // The bed volume already includes NumberOfUnits, and CalculateActivatedCarbonFilter
            // uses it as the top layer volume as it is.
            var bedVolume = mParameters.NumberOfUnits * mParameters.BedDepth * Math.PI * Length.Square(mParameters.Diameter) / 4;
            // Example: 2 units with a 1 m bed depth and a 2 m diameter give 2·1·π·4/4 ≈ 6.28 m³.
            Output.CarbonVolume = bedVolume;

            var targetIds = targetStreamIds.ToList();

            // The returned list holds the treated stream first (recovery fraction) and the
            // backwash stream last.
            var dividedStreams = CalculateActivatedCarbonFilter(inletStream, bedVolume);

            var streamToGoBottom = dividedStreams.FirstOrDefault();
            // At least two target ids are indexed here. The first receives the treated-water
            // split.
            streamToGoBottom.Id = targetIds[0];
            StreamExt.SpeciateByH(streamToGoBottom);

            var streamToGoTop = dividedStreams.LastOrDefault();
            streamToGoTop.Id = targetIds[1];
            StreamExt.SpeciateByH(streamToGoTop);


            // The order of this array matches the target ids: treated water, then backwash.
            OutputStreams = new Streams.Stream[] { streamToGoBottom, streamToGoTop };
            // No messages are produced by this model, so the list is always empty.
            Messages = messages;
        }


        private List<Streams.Stream> CalculateActivatedCarbonFilter(Stream inletStream, Volume carbonVolume)
        {
            //Step-1
            var toplayerMediaVolume = carbonVolume;
            // The middle and bottom layers are zero, so the weighted porosity in GetVoidVolume
            // reduces to the anthracite porosity alone.
            var middleLayerMediaVolume = Volume.Zero;
            var bottomLayerMEdiaVolume = Volume.Zero;

            var totalBedVolume = toplayerMediaVolume + middleLayerMediaVolume + bottomLayerMEdiaVolume;
            var voidVolume = GetVoidVolume(toplayerMediaVolume, middleLayerMediaVolume, bottomLayerMEdiaVolume, totalBedVolume);

            //Step-2
            var inletTSS = inletStream.MassRate * inletStream.Nonconventional.TSS;
            // inletTSS is a mass rate of solids: the stream mass rate times its TSS concentration.
            var numberOfBackwashesPerDay = GetNumberOfBackwashesPerDay(voidVolume, inletTSS);

            //Step-3
            var treatedWaterTSS = GetTreatedWaterTSS(inletStream);

            //Step-4
            var totalBackWashMass = GetTotalBackWashMass(numberOfBackwashesPerDay, inletStream);

            //Step-5
            return ActivatedCarbonFilterSplitter(inletStream, totalBackWashMass, treatedWaterTSS);
        }

        /// <summary>
        /// Each layer's porosity is weighted by its share of the total bed volume, and the result
        /// is multiplied back by that total.
        /// </summary>
        private Volume GetVoidVolume(Volume toplayerMediaVolume, Volume middleLayerMediaVolume, Volume bottomLayerMEdiaVolume, Volume totalBedVolume)
        {
            var topLayerMediaDetails = GetMediaDetails(MediaType.Anthracite);
            var middleLayerMediaDetails = GetMediaDetails(MediaType.F_aluminium);
            // Both lower layers are looked up even with zero volume, so F_aluminium must be
            // present in the media table or this throws.
            var bottomLayerMediaDetails = GetMediaDetails(MediaType.F_aluminium);

            // Weighted average Media Porosity
            var weightedMediaPorosity = (toplayerMediaVolume / totalBedVolume) * topLayerMediaDetails.Porosity
                                     + (middleLayerMediaVolume / totalBedVolume) * middleLayerMediaDetails.Porosity
                                     + (bottomLayerMEdiaVolume / totalBedVolume) * bottomLayerMediaDetails.Porosity;

            // Voidage or Void volume
            return totalBedVolume * weightedMediaPorosity;
        }

        private (Length Height, double Porosity) GetMediaDetails(MediaType mediaType)
        {
            // Throws ArgumentException when the media type has no entry in Media.FilterMedia.
            if (Media.FilterMedia.ContainsKey(mediaType))
                return Media.FilterMedia[mediaType];
            else
                throw new ArgumentException(ErrorStrings.Error_MediaNotInDatabase);
        }

        /// <summary>
        /// Returns 0 when no solids enter. Returns 1 when a run lasts 23 h or longer. Otherwise it
        /// rounds 24 h divided by the full cycle, using Math.Round's default round-half-to-even.
        /// </summary>
        private int GetNumberOfBackwashesPerDay(Volume voidVolume, MassRate inletTSS)
        {
            var volumeOfSolids = (1 - TSS_PARTICLE_POROSITY) * voidVolume;
            // The mass the bed holds before a backwash: specific gravity 2 times the reference
            // water density times the solids volume.
            var weightOfSolids = SG_OF_TSS_PARTICLE * volumeOfSolids * REF_WATER_DENSITY;
            if (inletTSS > MassRate.Zero)
            {
                var timeSinceLastBW = weightOfSolids / inletTSS;
                var totalTime = timeSinceLastBW + mParameters.BackwashTime + mParameters.RinseTime;
                // Example: 3 m³ of voids give 0.03 m³ of solids and 60 kg. At 10 kg/h that lasts 6
                // h; adding 0.5 h of backwash and 0.5 h of rinse gives a 7 h cycle, and 24/7 ≈
                // 3.43 rounds to 3.
                return (timeSinceLastBW < new Time(23, Time.Subunit.hour)) ? (int)Math.Round(24 / totalTime[Time.Subunit.hour]) : 1;
            }

            return 0;
        }

        private TotalSuspendedSolids GetTreatedWaterTSS(Stream inletStream)
        {
            // Both bounds are strict, so an inlet of exactly 1.2 mg/L, or 60 mg/L and above, falls
            // through to the final subtraction.
            if (inletStream.Nonconventional.TSS < INLET_TSS_UPPER_LIMIT
                && inletStream.Nonconventional.TSS > INLET_TSS_LOWER_LIMIT)
            {
                // Empirical fit. An inlet of 20 mg/L gives 1.0973·e^0.982 ≈ 2.93 mg/L.
                return new TotalSuspendedSolids(1.0973 * Math.Exp(0.0491 * inletStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter]), SpeciesSubunit.MilligramPerLiter);
            }
            else if (inletStream.Nonconventional.TSS < INLET_TSS_LOWER_LIMIT)
            {
                return inletStream.Nonconventional.TSS;
            }

            // An inlet of 100 mg/L gives 100 − 39.072 = 60.928 mg/L.
            return new TotalSuspendedSolids(inletStream.Nonconventional.TSS[SpeciesSubunit.MilligramPerLiter] - 39.072, SpeciesSubunit.MilligramPerLiter);
        }

        /// <summary>
        /// Gives a daily mass because the backwash count is per day. Zero backwashes give zero
        /// mass.
        /// </summary>
        private Mass GetTotalBackWashMass(int numberOfBackwashes, Stream inletStream)
        {
            var wetDownTime = mParameters.BackwashTime * numberOfBackwashes;
            var rinseTime = mParameters.RinseTime * numberOfBackwashes;

            // Wet-down is taken at twice the inlet mass rate and rinse at the inlet rate. Example:
            // 3 backwashes of 0.5 h plus 0.5 h of rinse at 1000 kg/h give 1.5·2000 + 1.5·1000 =
            // 4500 kg.
            var wetDownMassRate = 2 * inletStream.MassRate;
            var rinseDownMassRate = inletStream.MassRate;

            return (wetDownMassRate * wetDownTime) + (rinseDownMassRate * rinseTime);
        }

        private List<Streams.Stream> ActivatedCarbonFilterSplitter(Stream inletStream, Mass totalBackwashMass, TotalSuspendedSolids treatedWaterTSS)
        {
            var stremMassAddedPeriod = new Time(1, Time.Subunit.day);

            // A one-day basis turns the daily backwash mass into a rate, and the two rates sum
            // back to the inlet rate.
            var treatedWaterMassRate = (((inletStream.MassRate * stremMassAddedPeriod) - totalBackwashMass) / stremMassAddedPeriod);
            var backWashWaterMassRate = totalBackwashMass / stremMassAddedPeriod;
            // Recovery = 1 − backwash / daily inflow. Example: 4500 kg against 24000 kg/day gives
            // 19500/24000 = 0.8125.
            var recovery = new Percentage(treatedWaterMassRate / (treatedWaterMassRate + backWashWaterMassRate));

            var inletMassTSSRate = inletStream.MassRate;
            // Uses the inlet mass rate, so the removal ratio below reduces to 1 −
            // treatedTSS/inletTSS. For 20 → 2.93 mg/L that is about 0.853.
            var effluentMassTSSRate = treatedWaterTSS * inletMassTSSRate;

            // To calculate Removal percentage of solids
            var solidsRemovalPercentage = new Percentage(1 - (effluentMassTSSRate / (inletStream.MassRate * inletStream.Nonconventional.TSS)));

            // The default pair sends every species without its own entry in proportion to the
            // water: recovery to the treated stream, the rest to backwash.
            var speciesSplitFractions = GetSpeciesSplitFractions(inletStream, new double[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }, solidsRemovalPercentage, recovery);
            return ComponentSplitter(inletStream, new double[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }, speciesSplitFractions).ToList();
        }

        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage solidsRemovalPercentage, Percentage recovery)
        {
            var splits = new Dictionary<string, double[]>();
            // The TSS share assigned to index 0, the treated stream. Example: removal 0.853 and
            // recovery 0.8125 give about 0.147·0.8125 ≈ 0.12.
            var passedToBlowdown = (1 - solidsRemovalPercentage[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio];

            // calculate chlorine removal
            var actualOClDosed = (1 - mParameters.ChlorineDestructionEfficiency[Percentage.Subunit.ratio]) * (stream.Conventional.OCl * stream.MassRate) * recovery[Percentage.Subunit.ratio];
            // Reading from the right: the hypochlorite mass rate the filter destroys, which is the
            // inlet OCl minus what remains.
            var passedToTop = ((stream.Conventional.OCl * stream.MassRate) - actualOClDosed);
            // Destroyed hypochlorite is added to chloride after scaling by the ratio of the two
            // formula weights.
            var additionalCl = (stream.Conventional.Cl * stream.MassRate) + (passedToTop * (Chloride.FORMULA_WEIGHT / Hypochlorite.FORMULA_WEIGHT));

            // update chloride and hypocholorite
            stream.Conventional.OCl = new Hypochlorite(actualOClDosed / stream.MassRate);
            stream.Conventional.Cl = new Chloride(additionalCl / stream.MassRate);

            // The mass-rate factors cancel, so each organic concentration is simply scaled by 1 −
            // OrganicRemovalEfficiency. The same applies to the lines below.
            stream.Conventional.CHA = new CHA((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.CHA * stream.MassRate / stream.MassRate);

            stream.Conventional.DEA = new DEA((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.DEA * stream.MassRate / stream.MassRate);

            stream.Conventional.DEAE = new DEAE((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.DEAE * stream.MassRate / stream.MassRate);

            stream.Conventional.MEA = new MEA((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.MEA * stream.MassRate / stream.MassRate);

            stream.Conventional.MOPA = new MOPA((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.MOPA * stream.MassRate / stream.MassRate);

            stream.Conventional.MORPH = new MORPH((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Conventional.MORPH * stream.MassRate / stream.MassRate);

            stream.Nonconventional.SolBOD5 = new SolubleBiologicalOxygenDemand5Day((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Nonconventional.SolBOD5 * stream.MassRate / stream.MassRate);

            stream.Nonconventional.SolCOD = new SolubleChemicalOxygenDemand((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Nonconventional.SolCOD * stream.MassRate / stream.MassRate);

            stream.Nonconventional.TOC = new TotalOrganicCarbon((1 - this.mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio]) * stream.Nonconventional.TOC * stream.MassRate / stream.MassRate);


            const double top = 0; // Always all to top stream
            const double bottom = 1; // Always all to bottom streams

            // TSS is the only specie taht can be splited by manualy or caluculated solidsRemovalPercentage  other are either 100% or 0% all to one side only 
            splits.Add(TotalSuspendedSolids.SHORT_NAME, new double[] { passedToBlowdown, 1 - passedToBlowdown });
            // The suspended BOD5 and COD fractions follow the same split as TSS.
            splits.Add(Species.SuspendedBiologicalOxygenDemand5Day.SHORT_NAME, new double[] { passedToBlowdown, 1 - passedToBlowdown });
            splits.Add(Species.SuspendedChemicalOxygenDemand.SHORT_NAME, new double[] { passedToBlowdown, 1 - passedToBlowdown });

            // Removal of organic
            splits.Add(Species.FatsOilsGrease.SHORT_NAME, new double[] { top, bottom });
            // SolBOD5 is first reduced by the removal efficiency above, then sent entirely to
            // index 1, the backwash stream.
            splits.Add(Species.SolubleBiologicalOxygenDemand5Day.SHORT_NAME, new double[] { top, bottom });

            // Each species not in splits gets the default pair. ToDictionary throws if the
            // conventional and nonconventional sets share a short name.
            return (stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies)).ToDictionary(s => s.ShortName, s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
        }

        /// <inheritdoc />
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Each value is returned in a fixed SI unit (seconds, meters, kg/m³, m/s) or as a
            // ratio, and SetControlParameterValue reads values back in the same units.
            switch (parameterName)
            {
                case nameof(ActivatedCarbonInputParameters.BackwashTime):
                    return mParameters.BackwashTime[Time.Subunit.second];
                case nameof(ActivatedCarbonInputParameters.BedDepth):
                    return mParameters.BedDepth[Length.Subunit.meter];
                case nameof(ActivatedCarbonInputParameters.CarbonBulkDensity):
                    return mParameters.CarbonBulkDensity[Density.Subunit.kilogram_per_cubic_meter];
                case nameof(ActivatedCarbonInputParameters.ChlorineDestructionEfficiency):
                    return mParameters.ChlorineDestructionEfficiency[Percentage.Subunit.ratio];
                case nameof(ActivatedCarbonInputParameters.Diameter):
                    return mParameters.Diameter[Length.Subunit.meter];
                case nameof(ActivatedCarbonInputParameters.FiltrationRate):
                    return mParameters.FiltrationRate[Velocity.Subunit.meter_per_second];
                case nameof(ActivatedCarbonInputParameters.FreeBoard):
                    return mParameters.FreeBoard[Percentage.Subunit.ratio];
                case nameof(ActivatedCarbonInputParameters.NumberOfUnits):
                    return mParameters.NumberOfUnits;
                case nameof(ActivatedCarbonInputParameters.OrganicLoadingCapacity):
                    return mParameters.OrganicLoadingCapacity[Percentage.Subunit.ratio];
                case nameof(ActivatedCarbonInputParameters.OrganicRemovalEfficiency):
                    return mParameters.OrganicRemovalEfficiency[Percentage.Subunit.ratio];
                case nameof(ActivatedCarbonInputParameters.RinseTime):
                    return mParameters.RinseTime[Time.Subunit.second];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <inheritdoc />
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(ActivatedCarbonInputParameters.BackwashTime):
                    mParameters.BackwashTime = new Time(value, Time.Subunit.second);
                    break;
                case nameof(ActivatedCarbonInputParameters.BedDepth):
                    mParameters.BedDepth = new Length(value, Length.Subunit.meter);
                    break;
                case nameof(ActivatedCarbonInputParameters.CarbonBulkDensity):
                    mParameters.CarbonBulkDensity = new Density(value, Density.Subunit.kilogram_per_cubic_meter);
                    break;
                case nameof(ActivatedCarbonInputParameters.ChlorineDestructionEfficiency):
                    mParameters.ChlorineDestructionEfficiency = new Percentage(value);
                    break;
                case nameof(ActivatedCarbonInputParameters.Diameter):
                    mParameters.Diameter = new Length(value, Length.Subunit.meter);
                    break;
                case nameof(ActivatedCarbonInputParameters.FiltrationRate):
                    mParameters.FiltrationRate = new Velocity(value, Velocity.Subunit.meter_per_second);
                    break;
                case nameof(ActivatedCarbonInputParameters.FreeBoard):
                    mParameters.FreeBoard = new Percentage(value);
                    break;
                case nameof(ActivatedCarbonInputParameters.NumberOfUnits):
                    // The cast truncates toward zero, so a control value of 2.9 becomes 2 units.
                    mParameters.NumberOfUnits = (int)value;
                    break;
                case nameof(ActivatedCarbonInputParameters.OrganicLoadingCapacity):
                    mParameters.OrganicLoadingCapacity = new Percentage(value);
                    break;
                case nameof(ActivatedCarbonInputParameters.OrganicRemovalEfficiency):
                    mParameters.OrganicRemovalEfficiency = new Percentage(value);
                    break;
                case nameof(ActivatedCarbonInputParameters.RinseTime):
                    mParameters.RinseTime = new Time(value, Time.Subunit.second);
                    break;
                default:
                    // Any name not listed in these cases throws, as it does in the getter.
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

    }
}
