/*
 * Models a dissolved air flotation unit as an abstract base class. Solve takes the first inlet and
 * mixes in every dosed product except the pH product. It then speciates the feed, precipitates
 * sulfide, ferric hydroxide and phosphate species, sizes the saturator and computes air
 * solubility, then hands off to the subclass's CalculateDAF. After that it degasses CO2,
 * optionally doses the pH product, and splits the stream into a solid and a liquid outlet. One
 * Parameters object carries inputs and derived values between these steps, the abstract
 * calculation and the control loops, which read and write it by name. PostSolveProcess then copies
 * selected parameters into the Output built during Solve, and the protected helpers are small
 * algebraic relations, several of them inverse pairs.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Speciation;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.DAF
{
    /// <summary>
    /// Subclasses supply CalculateDAF and combine the protected helpers; the base class fixes the
    /// order of chemistry, degassing, pH dosing and splitting around that call.
    /// </summary>
    public abstract class DAFBaseModel : UnitModel
    {
        #region Private Fields

        /// <summary>
        /// Reference temperature for GetSolubility; when the feed is at exactly this temperature
        /// both temperature terms there reduce to 1.
        /// </summary>
        private readonly Temperature REFERENCETEMPERATURE = new(293, Temperature.Subunit.kelvin);
        /// <summary>
        /// Used as a plain multiplier in PrecipitateFeOH3, so 0.02 leaves 2% of the ferric iron in
        /// solution.
        /// </summary>
        private const double RESIDUALFe_INOUTPUT_PERCENTAGE = 0.02;

        /// <summary>
        /// Passed to the CO2 degassing helper on every Solve; it is protected and mutable, so a
        /// subclass can change it before solving.
        /// </summary>
        protected Percentage WATER_LOSS = new(0.1, Percentage.Subunit.percent);
        /// <summary>
        /// Passed with WATER_LOSS to DoDegasification; like it, a subclass can change it before
        /// solving.
        /// </summary>
        protected Percentage CO2_REMOVAL = new Percentage(99.9, Percentage.Subunit.percent);
        /// <summary>
        /// Shared mutable state: Solve, CalculateSaturator, the subclass calculation and the
        /// control-loop accessors all read and write this one object, and only the constructors can
        /// assign it.
        /// </summary>
        protected DAFParameters Parameters { get; private set; }

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Takes Parameters from the original model; if original is not a DAFBaseModel, the 'as'
        /// cast yields null and reading Parameters throws NullReferenceException.
        /// </summary>
        public DAFBaseModel(UnitModel original)
                    : base(original)
        {
            Parameters = (original as DAFBaseModel).Parameters;
        }

        /// <summary>
        /// Leaves Parameters and ControlLoops unassigned, unlike the public constructor below.
        /// </summary>
        protected DAFBaseModel(string Id, params Product[] products) : base(Id, products) { }
        /// <summary>
        /// controlLoops defaults to null, and that null is stored as is in ControlLoops.
        /// </summary>
        public DAFBaseModel(string Id, DAFParameters parameters,
                                                       IEnumerable<BaseControlLoop> controlLoops = null,
                                                       params Product[] products)
                    : base(Id, products)
        {
            ControlLoops = controlLoops;
            Parameters = parameters;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Replaced with a new instance on every Solve, so it holds only the latest run;
        /// PostSolveProcess adds to it afterwards.
        /// </summary>
        public DAFOutputParameters Output { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The step order matters: products are mixed before speciation, precipitation precedes the
        /// subclass calculation, and the pH product is dosed only after degassing, just before the
        /// split.
        /// </summary>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {

            ClearOutput(); // Clearing the output of the past solves
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            // Only the first inlet stream is used; any further inlet streams are ignored.
            Stream feedStream = inStreams.FirstOrDefault().DeepClone(); // Feed Stream
            List<Message> messages = new List<Message>();

            // A fresh Output is created here, so fields that a run does not set, such as the pH
            // product dosage when no dosing happens, keep their defaults.
            Output = new DAFOutputParameters(); // taking output into intermediate object

            // After mixing the feedStream with the addedProducts
            IEnumerable<Product> addedProducts = Products.Where(x => !x.Name.Equals(Parameters.pHProductName));
            // The product named by pHProductName is held back here and dosed later in AdjustpH,
            // after degassing has shifted the pH.
            if (addedProducts.Any())
            {
                // The returned mixed stream replaces feedStream, so every later step works on feed
                // plus additives.
                feedStream = MixProducts(feedStream, addedProducts, ProductStreams);
            }

            // Speciation after mixing updates the chemistry that the precipitation and solubility
            // steps read.
            feedStream.SpeciateByH(); // feed after mix
            // Snapshot taken before precipitation, so Output.FeedStream shows the mixed feed and
            // not the precipitated one.
            Output.FeedStream = feedStream.DeepClone();

            // Setting the inlet massrate from the feed
            Parameters.InletMassRate = feedStream.MassRate;

            // Precipitating the species with sulfide and iron
            DAFPrecipitation(feedStream);

            // Calculating the saturator parameters (which can be mangpulated through control loops)
            CalculateSaturator();

            // When solute air solubility in the water is known
            Dosage solubility = GetSolubility(feedStream); // use solubilitwhich is arrived above

            // Main DAF calculation
            CalculateDAF(solubility, feedStream, messages);

            // Degasification of CO2 because of change in pH of the split product stream
            IEnumerable<Stream> degasStreams = DegasificationHelper.DoDegasification(feedStream, WATER_LOSS, CO2_REMOVAL);
            // The first degassing result is the stream carried on to pH adjustment and the
            // splitter.
            Stream degasStream = degasStreams.FirstOrDefault();

            // Speciation is needed here because degassing changed the CO2 content and therefore
            // the pH.
            degasStream.SpeciateByH();

            // The last degassing result is speciated as well, but Solve passes only the first one
            // further on.
            degasStreams.LastOrDefault().SpeciateByH();

            // If pH setpoint is achievable with the selected dosages
            bool adjustpH = !string.IsNullOrEmpty(Parameters.pHProductName);
            // Filled by AdjustpH, which adds the pH product's ppm dosage under its name.
            Dictionary<string, double> pHProductDosage = new();

            //  check if the ph setpoint is achievable we degas it before.
            if (adjustpH)
            {
                // When no pH product is named, this step is skipped and the degassed stream goes
                // straight to the splitter.
                degasStream = AdjustpH(degasStream, messages, pHProductDosage, Parameters.pHSetpoint);
            }


            // Splitting the stream into two outlets
            List<Stream> daftStreams = DAFSplitter(degasStream, Parameters.Recovery);

            // targetStreamIds must hold at least two ids: the first names the solid outlet and the
            // second the liquid outlet, otherwise indexing throws.
            List<string> targetId = targetStreamIds.ToList();

            // Output Streams
            Stream solidStream = daftStreams[0];
            // Index 0 is the outlet that gets the Recovery share of the default split fractions in
            // DAFSplitter.
            solidStream.Id = targetId[0];
            solidStream.SpeciateByH();
            // Index 1 gets the remaining share, 1 minus Recovery for default species.
            Stream liquidStream = daftStreams[1];
            liquidStream.Id = targetId[1];
            liquidStream.SpeciateByH();

            // The order solid then liquid matters, because PostSolveProcess reads SludgeTSS from
            // the last entry.
            OutputStreams = new[] { solidStream, liquidStream };

            Messages = messages;
        }

        /// <summary>
        /// This runs after Solve and depends on it: Output is created in Solve, so calling this
        /// first throws NullReferenceException on Output.
        /// </summary>
        protected internal override void PostSolveProcess(bool diagramSolved)
        {
            // The base post-processing runs first, then the DAF-specific values are copied from
            // Parameters as the last Solve and CalculateDAF left them.
            base.PostSolveProcess(diagramSolved);

            Output.RecycleRatio = Parameters.RecycleRatio;
            Output.RiseRateForReactionZone = Parameters.RiseRateForReactionZone;
            // Reads TotalTSS from the last output stream, which Solve sets to the stream named by
            // the second target id.
            Output.SludgeTSS = OutputStreams.LastOrDefault().Calculated.TotalTSS;
            Output.TSSCaptureEfficiency = Parameters.TSSCaptureEfficiency;
            Output.EffluentTSS = Parameters.EffluentTSS;
            Output.FloatLayerThickness = Parameters.FloatLayerThickness;
            Output.RiseRateForSaturator = Parameters.RiseRateForSaturator;
        }

        /// <summary>
        /// Called once per Solve, after precipitation, saturator sizing and solubility and before
        /// degassing; messages added to the list end up in Messages.
        /// </summary>
        protected abstract void CalculateDAF(Dosage solubility, Stream feedStream, List<Message> messages);

        /// <summary>
        /// Area must be computed before volume, because volume uses it; these three values are
        /// overwritten on every Solve, so setting them through a control loop does not persist,
        /// while SaturatorDiameter, WaterDepth and TotalSaturatorHeight do drive them.
        /// </summary>
        protected void CalculateSaturator()
        {
            Parameters.SaturatorCrossSectionalArea = GetSaturatorCrossSectionalArea(Parameters.SaturatorDiameter);
            Parameters.WaterVolumeInSaturator = GetWaterVolumeInSaturator(Parameters.SaturatorCrossSectionalArea, Parameters.WaterDepth);
            Parameters.WaterLevelToBeMaintained = GetWaterLevelToBeMaintained(Parameters.WaterDepth, Parameters.TotalSaturatorHeight);
        }

        /// <summary>
        /// Precipitation runs in a fixed order: sulfide, ferric hydroxide, ferric phosphate,
        /// calcium phosphate. Each speciation call precipitates only the SpeciesToPrecipitate
        /// entries of its own kind, at pHSetpoint and not at the stream's pH, because the pH
        /// product is dosed only later in Solve.
        /// </summary>
        protected void DAFPrecipitation(Stream feedStream)
        {
            // Precipitation of FeS with 100% efficency
            feedStream.SpeciateByH(precipitationSpecies: UnitModel.GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.Sulfide)), pH: Parameters.pHSetpoint);

            //Precipitation of Fe(OH)3 with 0.5%wt residual Fe
            PrecipitateFeOH3(feedStream);

            // Precipitation of Fe2(HPO4)3 with 100% efficency
            feedStream.SpeciateByH(precipitationSpecies: UnitModel.GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.FePO4)), pH: Parameters.pHSetpoint);

            // Precipitation of Ca3(PO4)2 with 100% efficency
            feedStream.SpeciateByH(precipitationSpecies: UnitModel.GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.Ca3PO42)), pH: Parameters.pHSetpoint);

            // A final speciation with no precipitation arguments rebalances the stream after the
            // four precipitation steps.
            feedStream.SpeciateByH();
        }

        /// <summary>
        /// Worked example: a feed at 293 K gives a temperature ratio of 1 and an exponent of 0, so
        /// the constant is 0.219, and a 0.5 MPa maximum saturator pressure gives 0.1095 mg/L. A
        /// warmer feed makes both factors smaller than 1, so solubility falls as temperature rises.
        /// </summary>
        protected Dosage GetSolubility(Stream feedStream)
        {
            // The pressure is read in megapascal, so the constant multiplies the pressure in that
            // unit.
            double solvabilityconst = 0.219 * (REFERENCETEMPERATURE[Temperature.Subunit.kelvin] / feedStream.Temperature[Temperature.Subunit.kelvin])
                * Math.Pow(10, -500 * (1 / REFERENCETEMPERATURE[Temperature.Subunit.kelvin] - 1 / feedStream.Temperature[Temperature.Subunit.kelvin]));
            return new(solvabilityconst * Parameters.MaximumSaturatorPressure[Pressure.Subunit.megapascal], SpeciesSubunit.MilligramPerLiter);
        }

        // In Json and also in Configuration only twocomponents are defined statically.
        protected List<Stream> DAFSplitter(Stream feedStream, Percentage recovery)
        {
            // Both outlets' default fractions come from Parameters.Recovery: a ratio of 0.02 gives
            // 0.02 to the first outlet and 0.98 to the second, and GetSpeciesSplitFractions
            // overrides this only for TSS, SusBOD5, SusCOD and FOG.
            Dictionary<string, double[]> speciesSplitFraction = GetSpeciesSplitFractions(feedStream, new double[] { Parameters.Recovery[Percentage.Subunit.ratio], 1 - Parameters.Recovery[Percentage.Subunit.ratio] });
            // The same two-element fraction array is passed again as the default for every species
            // that has no entry in the dictionary.
            return UnitModel.ComponentSplitter(feedStream, new double[] { Parameters.Recovery[Percentage.Subunit.ratio], 1 - Parameters.Recovery[Percentage.Subunit.ratio] }, speciesSplitFraction).ToList();
        }

        /// <summary>
        /// Calculating channelArea/ Saturator Crossectional area.
        /// </summary>
        /// <returns></returns>
        protected Area GetSaturatorCrossSectionalArea(Length saturatorDiameter)
        {
            // Circle area from the diameter: 2 m gives π·4/4 ≈ 3.14 m².
            return (Math.PI * Length.Square(saturatorDiameter)) / 4.0;
        }

        /// <summary>
        /// Getting Water Volume
        /// </summary>
        /// <returns></returns>
        protected Volume GetWaterVolumeInSaturator(Area saturatorCrossSectionalArea, Length waterDepth)
        {
            // Cylinder volume: 3.14 m² times a 1.5 m water depth ≈ 4.71 m³.
            return saturatorCrossSectionalArea * waterDepth;
        }

        /// <summary>
        /// Get Water level to be maintained
        /// </summary>
        /// <param name="waterDepth"></param>
        /// <param name="totalSaturatorHeight"></param>
        /// <returns></returns>
        protected Percentage GetWaterLevelToBeMaintained(Length waterDepth, Length totalSaturatorHeight)
        {
            // Quotient of depth over total height: 1.5 m over 2 m gives 0.75, wrapped as a
            // Percentage.
            return new Percentage(waterDepth / totalSaturatorHeight);
        }

        /// <summary>
        /// Recycle Ratio
        /// </summary>
        /// <param name="airMassConcenrationInFeed"></param>
        /// <param name="solubility"></param>
        /// <param name="saturatorTransferEfficiency"></param>
        /// <returns></returns>
        protected Percentage GetRecycleRatio(Dosage airMassConcenrationInFeed, Dosage solubility, Percentage saturatorTransferEfficiency)
        {
            // Inverse of the three-argument GetAirMassConcentrationInFeed: 8 mg/L of air with a
            // solubility of 20 mg/L and a transfer efficiency of 0.8 gives 8 / 16 = 0.5.
            return new Percentage(airMassConcenrationInFeed / (solubility * saturatorTransferEfficiency[Percentage.Subunit.ratio]));
        }

        /// <summary>
        /// Recyling ratio.
        /// </summary>
        /// <param name="recycleMassRate"></param>
        /// <param name="inletMassRate"></param>
        /// <returns></returns>
        protected Percentage GetRecycleRatio(MassRate recycleMassRate, MassRate inletMassRate)
        {
            // Recycle over inlet mass rate: 5 kg/s over 10 kg/s gives 0.5; an inlet of zero leaves
            // the division undefined.
            return new Percentage(recycleMassRate / inletMassRate);
        }

        /// <summary>
        /// Recyle Mass flow
        /// </summary>
        /// <param name="inletFlowRate"></param>
        /// <param name="recycleRatio"></param>
        /// <returns></returns>
        protected MassRate GetRecycleMassRate(MassRate inletFlowRate, Percentage recycleRatio)
        {
            // Inverse of the ratio above: 10 kg/s times a ratio of 0.5 gives 5 kg/s.
            return inletFlowRate * recycleRatio[Percentage.Subunit.ratio];
        }

        /// <summary>
        /// Mass RecucleMassRate
        /// </summary>
        /// <param name="waterVolumeInSaturator"></param>
        /// <param name="inletDensity"></param>
        /// <param name="retentionTimeInSaturator"></param>
        /// <returns></returns>
        protected MassRate GetRecycleMassRate(Volume waterVolumeInSaturator, Density inletDensity, Time retentionTimeInSaturator)
        {
            // Saturator water mass divided by retention time: 2 m³ times 1000 kg/m³ over 200 s
            // gives 10 kg/s; GetRetentionTimeInSaturator is its inverse.
            return waterVolumeInSaturator * inletDensity / retentionTimeInSaturator;
        }

        /// <summary>
        /// Air mass concentration in feed (24).
        /// </summary>
        /// <param name="ABySRatio"></param>
        /// <param name="inletMassRate"></param>
        /// <param name="totalUnitMassRate"></param>
        /// <returns></returns>
        protected Dosage GetAirMassConcentrationInFeed(Dosage ABySRatio, MassRate inletMassRate, MassRate totalUnitMassRate)
        {
            // Scales the air-to-solids ratio down by the inlet's share of total flow: 30 mg/L with
            // 10 kg/s inlet and 15 kg/s total gives 20 mg/L; GetABySRatio with three arguments
            // undoes it.
            return ABySRatio * (inletMassRate / totalUnitMassRate);
        }

        /// <summary>
        /// Air mass concentration in feed (19).
        /// </summary>
        /// <returns></returns>
        protected Dosage GetAirMassConcentrationInFeed(Dosage solubility, Percentage saturatorTransferEfficiency, Percentage recycleRatio)
        {
            // Air delivered per unit of feed: 20 mg/L solubility times 0.8 efficiency times 0.5
            // recycle ratio gives 8 mg/L.
            return solubility * saturatorTransferEfficiency[Percentage.Subunit.ratio] * recycleRatio[Percentage.Subunit.ratio];
        }

        /// <summary>
        /// Totalmass RateInUnit 
        /// </summary>
        /// <returns></returns>
        protected MassRate GetTotalUnitMassRate(MassRate inletMassRate, MassRate recycleMassRate)
        {
            // Total hydraulic load through the unit: inlet 10 kg/s plus recycle 5 kg/s gives 15
            // kg/s, which feeds the zone area, rise-rate and residence-time helpers.
            return inletMassRate + recycleMassRate;
        }

        /// <summary>
        /// Getting ABySRatio
        /// </summary>
        /// <param name="airMassRatioInFeed"></param>
        /// <param name="totalUnitMassRate"></param>
        /// <param name="inletMassRate"></param>
        /// <returns></returns>
        protected Dosage GetABySRatio(Dosage airMassRatioInFeed, MassRate totalUnitMassRate, MassRate inletMassRate)
        {
            // Inverse of the three-argument air concentration: 20 mg/L times 15 / 10 gives back 30
            // mg/L.
            return airMassRatioInFeed * (totalUnitMassRate / inletMassRate);
        }

        /// <summary>
        /// Get A by S ratio
        /// </summary>
        /// <param name="effluentTSS"></param>
        /// <returns></returns>
        protected Dosage GetABySRatio(TotalSuspendedSolids effluentTSS)
        {
            // The exponent is 1 divided by -1.544, so this inverts GetEffluentTSS(Dosage): an
            // effluent TSS of 54.071 mg/L gives an air-to-solids ratio of 1, and a lower effluent
            // target requires a higher ratio.
            return new Dosage(Math.Pow(effluentTSS[SpeciesSubunit.MilligramPerLiter] / 54.071, -0.6476683937823834), SpeciesSubunit.MilligramPerLiter);
        }

        /// <summary>
        /// effluentTSS
        /// </summary>
        /// <param name="ABySRatio"></param>
        /// <returns></returns>
        protected TotalSuspendedSolids GetEffluentTSS(Dosage ABySRatio)
        {
            // Power law for effluent solids: a ratio of 1 gives 54.071 ppm, a ratio of 2 gives
            // about 18.5 ppm.
            return new TotalSuspendedSolids(54.071 * Math.Pow(ABySRatio[SpeciesSubunit.MilligramPerLiter], -1.544), SpeciesSubunit.Ppm);
        }

        /// <summary>
        /// EffluentTSS
        /// </summary>
        /// <param name="inletTSS"></param>
        /// <param name="TSSCaptureEfficiency"></param>
        /// <returns></returns>
        protected TotalSuspendedSolids GetEffluentTSS(TotalSuspendedSolids inletTSS, Percentage TSSCaptureEfficiency)
        {
            // An inlet of 200 with a capture efficiency of 0.9 leaves 20 in the effluent.
            return inletTSS * (1 - TSSCaptureEfficiency[Percentage.Subunit.ratio]);
        }

        /// <summary>
        /// Getting Floatation Zone area
        /// </summary>
        /// <returns></returns>
        protected Area GetFloatationZonearea(MassRate totalUnitMassRate, TotalSuspendedSolids inletTSS, MassRate inletMasRate, MassFlux solidsLoadingForFloatationZone)
        {
            // Algebraically total times TSS over loading, because the inlet rate cancels; the
            // inlet rate must still be non-zero, or the first division fails.
            return totalUnitMassRate / inletMasRate * (inletMasRate * inletTSS / solidsLoadingForFloatationZone);
        }

        /// <summary>
        /// Getting Floatation zone area
        /// </summary>
        /// <returns></returns>
        protected Area GetFloatationZonearea(MassRate totalUnitMassRate, Density inletDensity, Velocity riseRateForFloatationZone)
        {
            // Volumetric total flow over rise rate: 15 kg/s at 1000 kg/m³ is 0.015 m³/s, and at
            // 0.005 m/s that needs 3 m².
            return totalUnitMassRate / inletDensity / riseRateForFloatationZone;
        }

        /// <summary>
        /// Getting Floatation Zone Area
        /// </summary>
        /// <param name="floatationZonelength"></param>
        /// <param name="floatationZoneWidth"></param>
        /// <returns></returns>
        protected Area GetFloatationZonearea(Length floatationZonelength, Length floatationZoneWidth)
        {
            // Rectangle area; the overloads differ only in signature, so callers pick the relation
            // by the quantities they hold.
            return floatationZonelength * floatationZoneWidth;
        }

        /// <summary>
        /// Rise rate for the saturator
        /// </summary>
        /// <param name="recycleMassRate"></param>
        /// <param name="inletDensity"></param>
        /// <param name="saturatorCrossSectionalArea"></param>
        /// <returns></returns>
        protected Velocity GetRiseRateForSaturator(MassRate recycleMassRate, Density inletDensity, Area saturatorCrossSectionalArea)
        {
            // Recycle volumetric flow over cross-section: 5 kg/s at 1000 kg/m³ over 3.14 m² ≈
            // 0.0016 m/s.
            return (Velocity)(recycleMassRate / inletDensity / saturatorCrossSectionalArea);
        }

        /// <summary>
        /// Get RetentionTimeInSaturator
        /// </summary>
        /// <param name="waterVolumeInSaturator"></param>
        /// <param name="inletDensity"></param>
        /// <param name="recycleMassRate"></param>
        /// <returns></returns>
        protected Time GetRetentionTimeInSaturator(Volume waterVolumeInSaturator, Density inletDensity, MassRate recycleMassRate)
        {
            // Inverse of the three-argument GetRecycleMassRate: 2 m³ at 1000 kg/m³ with 10 kg/s
            // gives 200 s.
            return waterVolumeInSaturator * inletDensity / recycleMassRate;
        }

        /// <summary>
        /// Reaction zone residence time from reaction zone length
        /// </summary>
        /// <param name="floatationTankSideDepth"></param>
        /// <param name="floatationZoneWidth"></param>
        /// <param name="reactionZoneLength"></param>
        /// <param name="totalUnitMassRate"></param>
        /// <param name="inletDensity"></param>
        /// <returns></returns>
        protected Time GetReactionZoneResidenceTime(Length floatationTankSideDepth, Length floatationZoneWidth, Length reactionZoneLength,
            MassRate totalUnitMassRate, Density inletDensity)
        {
            // Zone volume over volumetric flow: 2 m × 3 m × 4 m = 24 m³, and 24 m³ over 0.015 m³/s
            // gives 1600 s.
            return floatationTankSideDepth * floatationZoneWidth * reactionZoneLength / (totalUnitMassRate / inletDensity);
        }

        /// <summary>
        /// Rise Rate For Reaction zone diameter
        /// </summary>
        /// <param name="totalUnitMassRate"></param>
        /// <param name="inletDensity"></param>
        /// <param name="reactionZoneDiameter"></param>
        /// <returns></returns>
        protected Velocity GetRiseRateForReactionzone(MassRate totalUnitMassRate, Density inletDensity, Length reactionZoneDiameter)
        {
            // Flow over a circular zone area, 4Q/(πd²): 0.015 m³/s through a 1 m diameter gives
            // about 0.019 m/s.
            return (Velocity)(4 * (totalUnitMassRate / inletDensity) / (Math.PI * Length.Square(reactionZoneDiameter)));
        }

        /// <summary>
        /// Rise Rate For Reaction zone 
        /// </summary>
        /// <param name="totalUnitMassRate"></param>
        /// <param name="inletDensity"></param>
        /// <param name="widthOfFloatationTank"></param>
        /// <param name="reactionZoneLength"></param>
        /// <returns></returns>
        protected Velocity GetRiseRateForReactionzone(MassRate totalUnitMassRate, Density inletDensity,
            Length widthOfFloatationTank, Length reactionZoneLength)
        {
            // Same relation for a rectangular zone: 0.015 m³/s over a 3 m × 4 m zone gives 0.00125
            // m/s.
            return (Velocity)(totalUnitMassRate / inletDensity / (widthOfFloatationTank * reactionZoneLength));
        }

        /// <summary>
        /// Get Reaction Zone Residence time
        /// </summary>
        /// <param name="reactionZoneDepth"></param>
        /// <param name="reactionZonearea"></param>
        /// <param name="inletDensity"></param>
        /// <param name="totalUnitMassRate"></param>
        /// <returns></returns>
        protected Time GetReactionZoneResidenceTime(Length reactionZoneDepth, Area reactionZonearea,
            Density inletDensity, MassRate totalUnitMassRate)
        {
            // Same result as the length-based overload, written with depth times area and mass
            // rather than volumetric flow.
            return reactionZoneDepth * reactionZonearea * inletDensity / totalUnitMassRate;
        }

        /// <summary>
        /// Get TSS Capture Efficency (0 when inlet TSS is 0)
        /// </summary>
        /// <param name="effluentTSS"></param>
        /// <param name="inletTSS"></param>
        /// <returns></returns>
        protected Percentage GetTSSCaptureEfficiency(TotalSuspendedSolids effluentTSS, TotalSuspendedSolids inletTSS)
        {
            // The zero check avoids dividing by zero: an inlet with no TSS returns zero
            // efficiency, otherwise 20 over 200 gives 0.9.
            return inletTSS == TotalSuspendedSolids.Zero ? Percentage.Zero : new(1 - (effluentTSS / inletTSS));
        }

        // Used in Control Loops only
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Look for property with parameterName and get the value and return
            return parameterName switch
            {
                "ABySRatio" => Parameters.ABySRatio[SpeciesSubunit.MassFraction],
                "AirMassConcentrationInFeed" => Parameters.AirMassConcentrationInFeed[SpeciesSubunit.MassFraction],
                "EffluentTSS" => Parameters.EffluentTSS[SpeciesSubunit.MassFraction],
                "BottomSludgeStorage" => Parameters.BottomSludgeStorage[Length.Subunit.meter],
                "pHSetpoint" => Parameters.pHSetpoint,
                "Recovery" => Parameters.Recovery[Percentage.Subunit.ratio],
                "ClearanceBottomOfFloatLayerToDividingWall" => Parameters.ClearanceBottomOfFloatLayerToDividingWall[Length.Subunit.meter],
                "CrossFlowArea" => Parameters.CrossFlowArea[Area.Subunit.square_meter],
                "CrossFlowDepth" => Parameters.CrossFlowDepth[Length.Subunit.meter],
                "CrossFlowVelocityForFloatationZone" => Parameters.CrossFlowVelocityForFloatationZone[Velocity.Subunit.meter_per_second],
                "FloatationTankSideDepth" => Parameters.FloatationTankSideDepth[Length.Subunit.meter],
                "FloatationZoneArea" => Parameters.FloatationZoneArea[Area.Subunit.square_meter],
                "FloatationZoneLength" => Parameters.FloatationZoneLength[Length.Subunit.meter],
                "FloatationZoneWidth" => Parameters.FloatationZoneWidth[Length.Subunit.meter],
                "FloatLayerThickness" => Parameters.FloatLayerThickness[Length.Subunit.meter],
                "InletMassRate" => Parameters.InletMassRate[MassRate.Subunit.kilogram_per_second],
                "LengthToWidthRatio" => Parameters.LengthToWidthRatio,
                "MaximumSaturatorPressure" => Parameters.MaximumSaturatorPressure[Pressure.Subunit.pascal],
                "OutsideTankDiameter" => Parameters.OutsideTankDiameter[Length.Subunit.meter],
                "ReactionZoneArea" => Parameters.ReactionZoneArea[Area.Subunit.square_meter],
                "ReactionZoneDepth" => Parameters.ReactionZoneDepth[Length.Subunit.meter],
                "ReactionZoneDiameter" => Parameters.ReactionZoneDiameter[Length.Subunit.meter],
                "ReactionZoneLength" => Parameters.ReactionZoneLength[Length.Subunit.meter],
                "ReactionZoneResidenceTime" => Parameters.ReactionZoneResidenceTime[Time.Subunit.second],
                "RecycleMassRate" => Parameters.RecycleMassRate[MassRate.Subunit.kilogram_per_second],
                "RecycleRatio" => Parameters.RecycleRatio[Percentage.Subunit.ratio],
                "RetentionTimeInSaturator" => Parameters.RetentionTimeInSaturator[Time.Subunit.second],
                "RiseRateForFloatationZone" => Parameters.RiseRateForFloatationZone[Velocity.Subunit.meter_per_second],
                "RiseRateForReactionZone" => Parameters.RiseRateForReactionZone[Velocity.Subunit.meter_per_second],
                "RiseRateForSaturator" => Parameters.RiseRateForSaturator[Velocity.Subunit.meter_per_second],
                "SaturatorCrossSectionalArea" => Parameters.SaturatorCrossSectionalArea[Area.Subunit.square_meter],
                "SaturatorDiameter" => Parameters.SaturatorDiameter[Length.Subunit.meter],
                "SaturatorTransferEfficiency" => Parameters.SaturatorTransferEfficiency[Percentage.Subunit.ratio],
                "SolidsLoadingForFloatationZone" => Parameters.SolidsLoadingForFloatationZone[MassFlux.Subunit.kilogram_per_square_meter_second],
                "TotalSaturatorHeight" => Parameters.TotalSaturatorHeight[Length.Subunit.meter],
                "TotalTankDepthAtCentre" => Parameters.TotalTankDepthAtCentre[Length.Subunit.meter],
                "TotalUnitMassRate" => Parameters.TotalUnitMassRate[MassRate.Subunit.kilogram_per_second],
                "TSSCaptureEfficiency" => Parameters.TSSCaptureEfficiency[Percentage.Subunit.ratio],
                "WaterDepth" => Parameters.WaterDepth[Length.Subunit.meter],
                "WaterLevelToBeMaintained" => Parameters.WaterLevelToBeMaintained[Percentage.Subunit.ratio],
                "WaterVolumeInSaturator" => Parameters.WaterVolumeInSaturator[Volume.Subunit.cubic_meter],
                _ => throw new NotSupportedException(string.Format(Resources.ErrorStrings.ParameterNotSupported, parameterName)),
            };
        }

        /// <summary>
        /// Every name accepted here is also read by GetControlParameterValue, with the same list in
        /// the same order, and any other name throws NotSupportedException. Each raw value goes
        /// through the quantity's single-argument constructor, so its unit is whatever that
        /// constructor assumes.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            // Changes take effect in the next Solve, which reads Parameters directly.
            switch (parameterName)
            {
                // Input Parameters
                case "ABySRatio":
                    Parameters.ABySRatio = new Dosage(value);
                    break;

                case "AirMassConcentrationInFeed":
                    Parameters.AirMassConcentrationInFeed = new Dosage(value);
                    break;

                case "EffluentTSS":
                    Parameters.EffluentTSS = new TotalSuspendedSolids(value);
                    break;

                case "BottomSludgeStorage":
                    Parameters.BottomSludgeStorage = new Length(value);
                    break;

                // pHSetpoint drives both the precipitation pH in DAFPrecipitation and the target
                // in AdjustpH.
                case "pHSetpoint":
                    Parameters.pHSetpoint = value;
                    break;

                case "Recovery":
                    Parameters.Recovery = new Percentage(value);
                    break;

                case "ClearanceBottomOfFloatLayerToDividingWall":
                    Parameters.ClearanceBottomOfFloatLayerToDividingWall = new Length(value);
                    break;

                case "CrossFlowArea":
                    Parameters.CrossFlowArea = new Area(value);
                    break;

                case "CrossFlowDepth":
                    Parameters.CrossFlowDepth = new Length(value);
                    break;

                case "CrossFlowVelocityForFloatationZone":
                    Parameters.CrossFlowVelocityForFloatationZone = new Velocity(value);
                    break;

                case "FloatationTankSideDepth":
                    Parameters.FloatationTankSideDepth = new Length(value);
                    break;

                case "FloatationZoneArea":
                    Parameters.FloatationZoneArea = new Area(value);
                    break;

                case "FloatationZoneLength":
                    Parameters.FloatationZoneLength = new Length(value);
                    break;

                case "FloatationZoneWidth":
                    Parameters.FloatationZoneWidth = new Length(value);
                    break;

                case "FloatLayerThickness":
                    Parameters.FloatLayerThickness = new Length(value);
                    break;

                // Solve overwrites InletMassRate from the feed stream's mass rate, so a value set
                // here lasts only until the next Solve.
                case "InletMassRate":
                    Parameters.InletMassRate = new MassRate(value);
                    break;

                // Stored as a bare double, like pHSetpoint, with no unit wrapper.
                case "LengthToWidthRatio":
                    Parameters.LengthToWidthRatio = value;
                    break;

                case "MaximumSaturatorPressure":
                    Parameters.MaximumSaturatorPressure = new Pressure(value);
                    break;

                case "OutsideTankDiameter":
                    Parameters.OutsideTankDiameter = new Length(value);
                    break;

                case "ReactionZoneArea":
                    Parameters.ReactionZoneArea = new Area(value);
                    break;

                case "ReactionZoneDepth":
                    Parameters.ReactionZoneDepth = new Length(value);
                    break;

                case "ReactionZoneDiameter":
                    Parameters.ReactionZoneDiameter = new Length(value);
                    break;

                case "ReactionZoneLength":
                    Parameters.ReactionZoneLength = new Length(value);
                    break;

                case "ReactionZoneResidenceTime":
                    Parameters.ReactionZoneResidenceTime = new Time(value);
                    break;

                case "RecycleMassRate":
                    Parameters.RecycleMassRate = new MassRate(value);
                    break;

                case "RecycleRatio":
                    Parameters.RecycleRatio = new Percentage(value);
                    break;

                case "RetentionTimeInSaturator":
                    Parameters.RetentionTimeInSaturator = new Time(value);
                    break;

                case "RiseRateForFloatationZone":
                    Parameters.RiseRateForFloatationZone = new Velocity(value);
                    break;

                case "RiseRateForReactionZone":
                    Parameters.RiseRateForReactionZone = new Velocity(value);
                    break;

                case "RiseRateForSaturator":
                    Parameters.RiseRateForSaturator = new Velocity(value);
                    break;

                // Each Solve recomputes this, like WaterVolumeInSaturator and
                // WaterLevelToBeMaintained, in CalculateSaturator.
                case "SaturatorCrossSectionalArea":
                    Parameters.SaturatorCrossSectionalArea = new Area(value);
                    break;

                case "SaturatorDiameter":
                    Parameters.SaturatorDiameter = new Length(value);
                    break;

                case "SaturatorTransferEfficiency":
                    Parameters.SaturatorTransferEfficiency = new Percentage(value);
                    break;

                case "SolidsLoadingForFloatationZone":
                    Parameters.SolidsLoadingForFloatationZone = new MassFlux(value);
                    break;

                case "TotalSaturatorHeight":
                    Parameters.TotalSaturatorHeight = new Length(value);
                    break;

                case "TotalTankDepthAtCentre":
                    Parameters.TotalTankDepthAtCentre = new Length(value);
                    break;

                case "TotalUnitMassRate":
                    Parameters.TotalUnitMassRate = new MassRate(value);
                    break;

                case "TSSCaptureEfficiency":
                    Parameters.TSSCaptureEfficiency = new Percentage(value);
                    break;

                case "WaterDepth":
                    Parameters.WaterDepth = new Length(value);
                    break;

                case "WaterLevelToBeMaintained":
                    Parameters.WaterLevelToBeMaintained = new Percentage(value);
                    break;

                case "WaterVolumeInSaturator":
                    Parameters.WaterVolumeInSaturator = new Volume(value);
                    break;

                // An unknown name raises the same error that GetControlParameterValue uses.
                default:
                    throw new NotSupportedException(string.Format(Resources.ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Doses the pH product to reach the pH setpoint.
        /// </summary>
        /// <param name="feedStream"></param>
        /// <param name="messages"></param>
        /// <param name="pHProductDosage"></param>
        /// <param name="pHsetpoint"></param>
        /// <returns></returns>
        private Stream AdjustpH(Stream feedStream, List<Message> messages, Dictionary<string, double> pHProductDosage, double pHsetpoint)
        {
            // Only the product from the returned tuple is used; the helper also receives messages,
            // so its notes reach the Solve message list.
            var (pHProduct, _, _, _) = pHHelper.GetpHDosage(Products, pHsetpoint, Parameters.pHProductName, feedStream, messages);

            // A null product or a zero dosage returns the stream unchanged and leaves the Output
            // pH fields at their defaults.
            if (pHProduct != null && pHProduct.Dosage != Dosage.Zero)
            {
                // The pH product is mixed in the same way as the other additives in Solve.
                feedStream = MixProducts(feedStream, new List<Product> { pHProduct }, ProductStreams);
                Output.pHProductDosage = pHProduct.Dosage;
                Output.pHProductUsage = pHProduct.MassRate;
                // When the name is already present, the new ppm dosage is added to the stored one
                // rather than replacing it.
                if (pHProductDosage.ContainsKey(Parameters.pHProductName))
                {
                    pHProductDosage[Parameters.pHProductName] = pHProductDosage[Parameters.pHProductName] + pHProduct.Dosage[SpeciesSubunit.Ppm];
                }
                else
                {
                    pHProductDosage.TryAdd(Parameters.pHProductName, pHProduct.Dosage[SpeciesSubunit.Ppm]);
                }
                // Speciation after dosing lets the splitter see the adjusted pH.
                feedStream.SpeciateByH();
            }

            return feedStream;
        }

        /// <summary>
        /// Trace with 10 ppm Fe3: FeToPprecipitate is 0.2 and ResidualFe is 9.8. The 9.8 adds
        /// 1.91324 × its mass fraction to precipitate entry 20310 and 9.8 × 0.05372 ≈ 0.53 ppm to
        /// H. Fe3 is then set to 0.2.
        /// </summary>
        private void PrecipitateFeOH3(Stream feedStream)
        {
            // The key under which this precipitate's amount is stored in PrecipitatedSpecies.
            int solubilityConstants = 20310;
            FerricIron FeToPprecipitate = feedStream.Conventional.Fe3 * RESIDUALFe_INOUTPUT_PERCENTAGE;
            FerricIron ResidualFe = feedStream.Conventional.Fe3 - FeToPprecipitate;
            // With no ferric iron the method changes nothing and skips speciation.
            if (ResidualFe > FerricIron.Zero)
            {
                double supersaturation = 1.91324 * ResidualFe[SpeciesSubunit.MassFraction]; //Obtained by trial and error in PHREEQC to precipitate 1.03mg of Fe when we have 0.05 as residual Fe3
                // An existing entry is added to rather than overwritten, so amounts from earlier
                // precipitation steps on the stream are kept.
                if (feedStream.Conventional.PrecipitatedSpecies.ContainsKey(solubilityConstants))
                {
                    feedStream.Conventional.PrecipitatedSpecies[solubilityConstants] = supersaturation + feedStream.Conventional.PrecipitatedSpecies[solubilityConstants];
                }
                else
                {
                    feedStream.Conventional.PrecipitatedSpecies.Add(solubilityConstants, supersaturation);
                }

                double MoleOfHConsumed = ResidualFe[SpeciesSubunit.Ppm] * 0.05372; // residual Fe(meq/L) multiplied by mmol of H+ consumd
                // Fe3 keeps only the 2% share computed above; the other 98% is the part accounted
                // for by the precipitate entry and the H change.
                feedStream.Conventional.Fe3 = FeToPprecipitate;
                feedStream.Conventional.H = new Hydrogen(feedStream.Conventional.H[SpeciesSubunit.Ppm] + MoleOfHConsumed, SpeciesSubunit.Ppm);
                feedStream.SpeciateByH();
            }
        }

        /// <summary>
        /// Builds a per-species pair of fractions for the two outlets: most species follow the
        /// default pair, and only the four named overrides below differ.
        /// </summary>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction)
        {
            Dictionary<string, double[]> splits = new();

            // For gravity separation set the split fraction
            // TSS, Phosphate, PolymerActive, VOloatileSolids, SusBOD5, SusBOD20, SusCOD
            double solidsRecoveryFraction = (1 - Parameters.TSSCaptureEfficiency[Percentage.Subunit.ratio]) * Parameters.Recovery[Percentage.Subunit.ratio];

            // With TSSCaptureEfficiency 0.9 and Recovery 0.02, the solids fraction is 0.1 × 0.02 =
            // 0.002, leaving 0.998 for the second outlet.
            double liquidRecoveryFraction = (1 - solidsRecoveryFraction);

            // FOG is fixed to go entirely to the second outlet, independent of Recovery and
            // capture efficiency.
            double solRecFractionFOG = 0;
            double liqRecFractionFOG = 1;

            // TSS, SusBOD5 and SusCOD share one fraction pair derived from the capture efficiency.
            splits.Add("TSS", new double[] { solidsRecoveryFraction, liquidRecoveryFraction });
            splits.Add("SusBOD5", new double[] { solidsRecoveryFraction, liquidRecoveryFraction });
            splits.Add("SusCOD", new double[] { solidsRecoveryFraction, liquidRecoveryFraction });
            splits.Add("FOG", new double[] { solRecFractionFOG, liqRecFractionFOG });

            // Conventional and nonconventional species are merged by short name; a short name
            // present in both lists makes ToDictionary throw ArgumentException.
            return stream.Conventional.AllSpecies
                .Concat(stream.Nonconventional.AllSpecies)
                .ToDictionary(s => s.ShortName,
                              s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
        }
        #endregion Private Methods
    }
}
