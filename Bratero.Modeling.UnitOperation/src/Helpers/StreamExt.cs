#pragma warning disable 1591

using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

using System;
using System.Collections.Generic;
using System.Linq;

using Bratero.Speciation;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Velrirel.Thermo;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    using Species = Bratero.Speciation.Species;

    /// <summary>
    /// Stream extensions that fill in steam-table state, speciate the carbonate system from
    /// pH/alkalinity or total carbonate, and derive alkalinity, conductivity and scaling indices.
    /// </summary>
    public static class StreamExt
    {
        /// <summary>
        /// Steam state at standard pressure and temperature, built once and shared by
        /// VolumeRateSTP.
        /// </summary>
        internal static readonly Steam97 STEAMSTP = new Steam97(Stream.STANDARD_PRESSURE, Stream.STANDARD_TEMPERATURE);

        //For conductivity claculation
        private const double TDS_TO_CONDUCTIVITY_FACTOR = 0.67;
        /// <summary>
        /// Added after dividing by the TDS factor, so even zero TDS at neutral pH gives a small
        /// positive conductivity.
        /// </summary>
        private const double PURE_WATER_CONDUCTIVITY_CORRECTION = 0.0447;

        //For speciation
        // The speciation database holds no KHCO3(aq) or NaHCO3(aq) complex, so only these two
        // bicarbonate species are summed.
        private static Dictionary<Species, int> BICARBONATE_SPECIES = new Dictionary<Species, int>() {
            { Species.HCO3,   1 },
            { Species.MgHCO3,  1 },
        };

        /// <summary>
        /// The value is a multiplier on each species' molar concentration when summing carbonate.
        /// </summary>
        // The speciation database holds no K2CO3, Na2CO3 or NaHCO3 complexes (nor HCO2), so
        // only these three carbonate species are summed.
        private static Dictionary<Species, int> CARBONATE_SPECIES = new Dictionary<Species, int>() {
            { Species.CO3,    1 },
            { Species.H2CO3_II,          1 },
            { Species.MgCO3_II,          1 },
        };

        /// <summary>
        /// Upper bound on the speciation temperature for streams that are not fully vapour.
        /// </summary>
        static readonly Temperature MAX_TEMPERATURE = new Temperature(300, Temperature.Subunit.Celsius);
        /// <summary>
        /// Tiny non-zero total carbonate so a stream that condenses from vapour still passes the
        /// TotalCO3 &gt; 0 check in CanSpeciate.
        /// </summary>
        static readonly TotalCarbonate MIN_TOTALCARBONATE = (new TotalCarbonate(1E-13, SpeciesSubunit.MilligramPerLiterAsCaCO3));

        public static void InitializeStream(this Stream stream)
        {
            stream.Initialize(true);
        }

        /// <summary>
        /// Sets the stream's state (pressure, temperature, enthalpy, density, vapour fraction) from
        /// the given steam-table state.
        /// </summary>
        public static void InitializeStream(this Stream stream, Steam97 steam)
        {
            stream.Initialize(steam);
        }

        /// <summary>
        /// The flag lets GetSteamObject fall back to a pressure/quality solve when the temperature
        /// lies within 0.5 C of saturation.
        /// </summary>
        internal static void Initialize(this Stream stream, bool adjustToSaturatedTemp)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            var steam = SteamHelper.GetSteamObject(stream.Pressure, stream.Temperature, stream.VaporFraction, adjustToSaturatedTemp);
            stream.Initialize(steam);
        }

        internal static void Initialize(this Stream stream, Steam97 steam)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            if (steam == null)
                throw new ArgumentNullException("steam");

            // At least one of mass rate and volume rate must be set, because the missing one is
            // derived from density below.
            if (stream.MassRate == default(MassRate))
            {
                if (stream.VolumeRate == default(VolumeRate))
                {
                    throw new ArgumentNullException(ErrorStrings.StreamMassRateVolumeRateRequired);
                }
            }

            stream.Pressure = steam.Pressure;
            stream.Temperature = steam.Temperature;
            stream.SpecificEnthalpy = steam.Enthalpy;
            // Density is cast from specific volume; this relies on the Density conversion defined
            // on that type.
            stream.Calculated.Density = (Density)steam.SpecificVolume;
            Velrirel.Thermo.Phase p = steam.Phase;
            if (p == Phase.Gas || p == Phase.Vapor_Superheat)
            {
                stream.VaporFraction = 1.0;
            }
            else
            {
                var vaporFraction = stream.VaporFraction;
                // A quality of -1 from the steam object is mapped to an all-liquid fraction of 0.
                stream.VaporFraction = steam.Quality == -1 ? 0d : steam.Quality;
                // Applies only when the stream had vapour before and is now all liquid with no
                // carbonate.
                if (vaporFraction != 0 && stream.VaporFraction == 0 && stream.Conventional.TotalCO3 == TotalCarbonate.Zero)
                {
                    stream.Conventional.TotalCO3 = MIN_TOTALCARBONATE;
                }
            }

            // Mass rate wins when both are given: volume rate is recomputed from it and the new
            // density.
            if (stream.MassRate == default(MassRate))
            {
                stream.MassRate = stream.VolumeRate * stream.Calculated.Density;
            }
            else
            {
                stream.VolumeRate = stream.MassRate / stream.Calculated.Density;
            }
        }

        /// <summary>
        /// Speciates from the stream's pH and M (and optionally P) alkalinity. The species
        /// modifications (a class and formation constant per species, e.g. a solid allowed to
        /// precipitate) apply to this solve only.
        /// </summary>
        public static void SpeciateBypH(this Stream inStream, Temperature pHScaleTemp = default(Temperature), bool usepAlk = false,
            IEnumerable<SpeciesModification> overrides = null, IEnumerable<SpeciesModification> precipitationSpecies = null,
            Dictionary<SpeciateVariables, object> variables = null)
        {
            Speciate(inStream, true, pHScaleTemp, usepAlk, Modifications(overrides, precipitationSpecies), 0d, variables);
        }

        /// <summary>
        /// Speciates from the stream's component totals (H and TotalCO3 included). A pH (or
        /// solveForPH) above zero is a setpoint: the proton total is changed until the solved pH
        /// equals it, as dosing acid or caustic would, and the new total is written to the stream.
        /// </summary>
        public static void SpeciateByH(this Stream inStream, Temperature pHScaleTemp = default(Temperature),
            IEnumerable<SpeciesModification> overrides = null, IEnumerable<SpeciesModification> precipitationSpecies = null,
            double pH = 0d, IEnumerable<SpeciesModification> speciesModification = null, double solveForPH = 0d,
            Dictionary<SpeciateVariables, object> variables = null)
        {
            Speciate(inStream, false, pHScaleTemp, false, Modifications(overrides, precipitationSpecies, speciesModification), pH > 0 ? pH : solveForPH, variables);
        }

        /// <summary>
        /// Speciates a stream from its totals when it carries carbonate, otherwise from its pH and
        /// M alkalinity (P alkalinity too when given).
        /// </summary>
        public static void SpeciateStream(this Stream inStream)
        {
            if (inStream == null)
                throw new ArgumentNullException("inStream");

            if (inStream.CanSpeciate(false))
                inStream.SpeciateByH();
            else
                inStream.SpeciateBypH(default(Temperature), inStream.Calculated.PAlkalinity > PAlkalinity.Zero);
        }

        /// <summary>
        /// Heat carried by the stream: mass rate times specific enthalpy.
        /// </summary>
        public static Power HeatRate(this Stream st)
        {
            return st.MassRate * st.SpecificEnthalpy;
        }

        /// <summary>
        /// True when the stream's vapour fraction exceeds the tolerance.
        /// </summary>
        public static bool IsSteam(this Stream st, double tolerance)
        {
            return st.VaporFraction > tolerance;
        }

        /// <summary>
        /// Calcite saturation ratio (IAP/Ksp) of the speciated water at the stream temperature.
        /// </summary>
        public static double GetCorrectedCalciteSR(this Stream st)
        {
            return SaturationRatios(st).TryGetValue(ScalingSpecies.CaCO3_Calcite, out double sr) ? sr : 0d;
        }

        /// <summary>
        /// Gypsum saturation ratio (IAP/Ksp) of the speciated water at the stream temperature.
        /// </summary>
        public static double GetCorrectedGypsumSR(this Stream st)
        {
            return SaturationRatios(st).TryGetValue(ScalingSpecies.CaSO4_Gypsum, out double sr) ? sr : 0d;
        }

        /// <summary>
        /// The higher of the calcite and aragonite saturation ratios at the stream temperature.
        /// </summary>
        public static double GetDominantCaCO3Saturation(this Stream st)
        {
            var ratios = SaturationRatios(st);
            ratios.TryGetValue(ScalingSpecies.CaCO3_Calcite, out double calcite);
            ratios.TryGetValue(ScalingSpecies.CaCO3_Aragonite, out double aragonite);
            return Math.Max(calcite, aragonite);
        }

        /// <summary>
        /// Sum of the conventional cations (the proton total excluded) in ppm as CaCO3.
        /// </summary>
        public static double TotalCationsCaCO3(this Stream st)
        {
            double total = 0d;
            foreach (var species in st.Conventional.AllSpecies)
            {
                if (species.Type != SpeciesType.Cation || species.ShortName == Hydrogen.SHORT_NAME || species.EquivalentWeight == MolarMass.Zero)
                    continue;
                total += species[SpeciesSubunit.MassFraction] * 1e6 / species.EquivalentWeight[MolarMass.Subunit.gram_per_mole] * CalciumCarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];
            }
            return total;
        }

        /// <summary>
        /// The ion of the given salt that closes the stream's charge balance: the anion when the
        /// cations are in excess, the cation otherwise, as a concentration of the stream's water.
        /// </summary>
        public static ISpecies ChargeBalance(this Stream st, ConductivityBalanceSalts salt)
        {
            // Net charge in eq/L: the conventional ions, with the carbonate system (proton and
            // carbonate totals) counted through the M alkalinity it carries.
            double netCharge = -st.Calculated.MAlkalinity.ToMolarConcentration(st.Calculated.Density)[MolarConcentration.Subunit.mole_per_liter];
            foreach (var species in st.Conventional.AllSpecies)
            {
                if (species.Charge == 0 || species.ShortName == Hydrogen.SHORT_NAME || species.ShortName == TotalCarbonate.SHORT_NAME)
                    continue;
                double sign = species.Type == SpeciesType.Anion ? -1d : 1d;
                netCharge += sign * Math.Abs(species.Charge) * species.ToMolarConcentration(st.Calculated.Density)[MolarConcentration.Subunit.mole_per_liter];
            }

            ISpecies balance;
            if (netCharge > 0)
                balance = salt == ConductivityBalanceSalts.NaCl || salt == ConductivityBalanceSalts.KCl ? Chloride.Zero : Sulfate.Zero;
            else
                balance = salt == ConductivityBalanceSalts.NaCl || salt == ConductivityBalanceSalts.NaSO4 ? Sodium.Zero : Potassium.Zero;

            var molar = new MolarConcentration(Math.Abs(netCharge) / Math.Abs(balance.Charge), MolarConcentration.Subunit.mole_per_liter);
            return balance.FromMolarConcentration(molar, st.Calculated.Density);
        }

        private static Dictionary<ScalingSpecies, double> SaturationRatios(Stream st)
        {
            if (st == null)
                throw new ArgumentNullException("st");

            MinEql me = new MinEql(25);
            me.AssignComponentsToMinEql(st);
            var temperature = st.Temperature > MAX_TEMPERATURE ? MAX_TEMPERATURE : st.Temperature;
            me.Temp = temperature;
            return me.ScalingIndexAtStreamTemperature();
        }

        private static List<SpeciesModification> Modifications(params IEnumerable<SpeciesModification>[] lists)
        {
            var modifications = new List<SpeciesModification>();
            foreach (var list in lists)
            {
                if (list != null)
                    modifications.AddRange(list);
            }
            return modifications;
        }

        /// <summary>
        /// Changes the proton total until the solved pH equals the setpoint (the pH falls as the
        /// total rises): the total is bracketed by doubling steps, then bisected.
        /// </summary>
        private static void SolveForpH(MinEql me, double setpointpH)
        {
            const double PH_TOLERANCE = 1e-6;
            double Error(double totalH)
            {
                me.SetComponentInputConcentration(Components.H, totalH);
                return me.SolvedpH() - setpointpH;
            }

            double start = me.GetComponentInputConcentration(Components.H);
            double startError = Error(start);
            if (Math.Abs(startError) <= PH_TOLERANCE)
                return;

            // A pH above the setpoint needs more protons, below it fewer.
            double direction = startError > 0 ? 1d : -1d;
            double step = Math.Max(Math.Abs(start), 1e-6);
            double low = start, high = start + direction * step;
            int expansions = 0;
            while (Math.Sign(Error(high)) == Math.Sign(startError))
            {
                if (++expansions > 80)
                    throw new InvalidOperationException(string.Format(ErrorStrings.FailedToReachTargetpH, setpointpH, string.Empty));
                low = high;
                step *= 2;
                high = start + direction * step;
            }

            for (int i = 0; i < 200; i++)
            {
                double middle = 0.5 * (low + high);
                double error = Error(middle);
                if (Math.Abs(error) <= PH_TOLERANCE)
                    return;
                if (Math.Sign(error) == Math.Sign(startError))
                    low = middle;
                else
                    high = middle;
            }
            Error(0.5 * (low + high));
        }

        /// <summary>
        /// When a SpeciationHandler is registered it replaces the built-in solver entirely, and the
        /// stream is still marked speciated.
        /// </summary>
        private static void Speciate(this Stream inStream, bool usePh = true, Temperature pHScaleTemp = default(Temperature), bool usepAlk = false,
            IEnumerable<SpeciesModification> modifications = null, double setpointpH = 0d, Dictionary<SpeciateVariables, object> variables = null)
        {
            if (inStream == null)
                throw new ArgumentNullException("inStream");

            if (Stream.SpeciationHandler != null)
            {
                Stream.SpeciationHandler(inStream);
                inStream.IsSpeciated = true;
                return;
            }

            // These throws duplicate CanSpeciate, so the CanSpeciate branch below is always
            // entered when they pass.
            if (usePh)
            {
                if (inStream.pH <= 0 || inStream.Calculated.MAlkalinity <= MAlkalinity.Zero)
                    throw new InvalidOperationException(ErrorStrings.InvalidSpecForSpeciationpH);
            }
            if (!usePh && inStream.Conventional.TotalCO3 <= TotalCarbonate.Zero)
                throw new InvalidOperationException(ErrorStrings.InvalidSpecForSpeciationH);

            if (inStream.CanSpeciate(usePh))
            {
                bool isPHScaleTempSpecified = pHScaleTemp != default(Temperature);
                // RO speciation (a Stiff-Davis pH correction given) also stores the minerals' saturation ratios at the
                // stream temperature, which the dosage curves read from the concentrate.
                object pHCorrection = null;
                bool isRO = variables != null && variables.TryGetValue(SpeciateVariables.StiffDavis_pH_Correction, out pHCorrection);

                // Temperatures in the vapour path are clamped to 300 C before being passed to the
                // solver.
                MinEql me = new MinEql(25);
                me.AssignComponentsToMinEql(inStream);
                foreach (var modification in modifications ?? Enumerable.Empty<SpeciesModification>())
                    me.ModifySpecies(modification.SpeciesID, modification.Class, modification.gKt, modification.dHt);

                // Verify reasonability of temperature specification at given pressure
                var temperature = SteamHelper.GetSteamObject(inStream.Pressure, isPHScaleTempSpecified ? pHScaleTemp : inStream.Temperature, inStream.VaporFraction).Temperature;
                if (inStream.VaporFraction < 1.0 && temperature > MAX_TEMPERATURE)
                    temperature = MAX_TEMPERATURE;

                me.Temp = temperature;

                if (usePh)
                {
                    MolarConcentration malkInputM = inStream.Calculated.MAlkalinity.ToMolarConcentration(inStream.Calculated.Density);
                    MolarConcentration palkInputM = inStream.Calculated.PAlkalinity.ToMolarConcentration(inStream.Calculated.Density);

                    // P-alkalinity is used only when asked for and non-zero; otherwise the solve
                    // uses M-alkalinity alone.
                    if (usepAlk && palkInputM != MolarConcentration.Zero)
                    {
                        me.FromAnalyticalInput(inStream.pH, malkInputM[MolarConcentration.Subunit.mole_per_cubic_meter], palkInputM[MolarConcentration.Subunit.mole_per_cubic_meter], inStream.IsPHDominantOnLowAlk);
                    }
                    else
                    {
                        me.FromAnalyticalInput(inStream.pH, malkInputM[MolarConcentration.Subunit.mole_per_cubic_meter], inStream.IsPHDominantOnLowAlk);
                    }
                }

                // if pHScaleTemp has been specified, and if MinEql's default temperature is unaltered, set it to it's STD temperature
                // it is required that speciation is carried out at it's STD temperature. (pH Scale temp shouldnt affect speciation temp)
                if (!isPHScaleTempSpecified && me.Temp != Stream.STANDARD_TEMPERATURE)
                    me.Temp = Stream.STANDARD_TEMPERATURE;

                // pH is solved at standard temperature unless a pH scale temperature was given,
                // then the solver is set back to the stream temperature for component values.
                if (setpointpH > 0)
                    SolveForpH(me, setpointpH);

                inStream.pH = me.SolvedpH();

                if (me.Temp != temperature)
                    me.Temp = temperature;

                me.SetComponentsFromMinEql(inStream);

                //This needs to happen before any speciation attempts are carried out since InStream red alk values arent then used later
                inStream.Calculated.MAlkalinity = MAlkalinity.Max(MAlkalinity.Zero, MAlkalinity.FromMolarConcentration(me.GetMolarAlkalinity(4), inStream.Calculated.Density));
                inStream.Calculated.PAlkalinity = PAlkalinity.Max(PAlkalinity.Zero, PAlkalinity.FromMolarConcentration(me.GetMolarAlkalinity(8.3), inStream.Calculated.Density));

                if (isPHScaleTempSpecified || isRO)
                {
                    inStream.SaturationIndices = me.ScalingIndexAtStreamTemperature();
                }

                // Hydroxide, bicarbonate and carbonate must be set before conductivity and
                // Larson-Skjold, which read HCO3, CO3 and pH.
                CalculateHydroxide(inStream, me);
                CalculateBiCarbonate(inStream, me);
                CalculateCarbonate(inStream, me);
                CalculateCO2(inStream, me);
                CalculateConductivity(inStream);
                CalculateLarsonSkjoldSaturationIndex(inStream);
                inStream.IonicStrength = me.IonicStrength();
                // RO speciation stores the Stiff-Davis index, its 25 C pH corrected to the stream temperature.
                if (isRO)
                    inStream.SaturationIndices[ScalingSpecies.CalciteROsmoticPressure] = IndexHelpers.CalculateStiffDavisIndex(inStream, temperature, (double)pHCorrection);
                inStream.Calculated.FreeHPlus = Hydrogen.FromMolarConcentration(me.GetMolarConcentration(Species.H), inStream.Calculated.Density);

                // Fills only a missing rate; if both or neither are set they are left unchanged.
                if (inStream.Calculated.Density != Density.Zero)
                {
                    if (inStream.MassRate != MassRate.Zero
                        && inStream.VolumeRate == VolumeRate.Zero)
                        inStream.VolumeRate = inStream.MassRate / inStream.Calculated.Density;
                    else if (inStream.MassRate == MassRate.Zero
                        && inStream.VolumeRate != VolumeRate.Zero)
                        inStream.MassRate = inStream.VolumeRate * inStream.Calculated.Density;
                }
                inStream.IsSpeciated = true;
            }
        }

        /// <summary>
        /// A negative or zero calcium or alkalinity makes Log10 return NaN or negative infinity,
        /// which flows into both indices.
        /// </summary>
        public static void CalculateLangelierRyznarSaturationIndices(this Stream st, Temperature scaleTemp)
        {
            // Example: TDS of 1000 gives (3 - 1) / 10 = 0.2.
            double ionicStrength = (Math.Log10(st.Calculated.TDS[SpeciesSubunit.MilligramPerLiter]) - 1) / 10;
            double calciumMeq = st.Conventional.Ca[SpeciesSubunit.MilligramPerLiterAsCaCO3];
            double alkalMeq = st.Calculated.HCO3[SpeciesSubunit.MilligramPerLiterAsCaCO3] + st.Calculated.CO3[SpeciesSubunit.MilligramPerLiterAsCaCO3];
            double temperatureCoefficient = (-13.12) * Math.Log10(scaleTemp[Temperature.Subunit.kelvin]) + 34.55;

            double pHs = 9.3 + ionicStrength + temperatureCoefficient - (Math.Log10(calciumMeq) + Math.Log10(alkalMeq) - 0.4);
            // Ryznar is 2*pHs - pH; for example pH 7.5 and pHs 7.0 give Langelier 0.5 and Ryznar
            // 6.5.
            double langelier = st.pH - pHs;
            double ryznar = 2 * pHs - st.pH;
            st.SaturationIndices[ScalingSpecies.Langelier] = langelier;
            st.SaturationIndices[ScalingSpecies.Ryznar] = ryznar;
        }

        public static VolumeRate VolumeRateSTP(this Stream st)
        {
            // Uses the standard-condition specific volume, so the result does not depend on the
            // stream's own state.
            return st.MassRate * STEAMSTP.SpecificVolume;
        }

        private static bool CanSpeciate(this Stream st, bool usepH)
        {
            if (usepH)
                return (st.pH > 0 && st.Calculated.MAlkalinity > MAlkalinity.Zero);
            return st.Conventional.TotalCO3 > TotalCarbonate.Zero;
        }

        private static void CalculateCO2(this Stream st, MinEql me)
        {
            st.Calculated.CO2 = CarbonDioxide.FromMolarConcentration(me.GetMolarConcentration(Species.H2CO3_II), st.Calculated.Density);
        }

        private static void CalculateHydroxide(this Stream st, MinEql me)
        {
            st.Calculated.OH = Hydroxide.FromMolarConcentration(me.GetMolarConcentration(Species.OH), st.Calculated.Density);
        }

        /// <summary>
        /// Sum of each species' molar concentration times its count from BICARBONATE_SPECIES.
        /// </summary>
        private static void CalculateBiCarbonate(this Stream st, MinEql me)
        {
            MolarConcentration mc = MolarConcentration.Zero;
            foreach (var k in BICARBONATE_SPECIES.Keys)
            {
                mc += me.GetMolarConcentration(k) * BICARBONATE_SPECIES[k];
            }
            st.Calculated.HCO3 = Bicarbonate.FromMolarConcentration(mc, st.Calculated.Density);
        }

        private static void CalculateCarbonate(this Stream st, MinEql me)
        {
            MolarConcentration mc = MolarConcentration.Zero;
            foreach (var k in CARBONATE_SPECIES.Keys)
            {
                mc += me.GetMolarConcentration(k) * CARBONATE_SPECIES[k];
            }
            st.Calculated.CO3 = Carbonate.FromMolarConcentration(mc, st.Calculated.Density);
        }

        /// <summary>
        /// Adds an H+ plus OH- term, 10^-pH + 10^(pH-14), weighted by sodium's equivalent weight,
        /// to TDS before dividing by 0.67.
        /// </summary>
        private static void CalculateConductivity(this Stream st)
        {
            // https://en.wikipedia.org/wiki/Conductivity_meter
            double cond = (st.Calculated.TDS.ToDensity(st.Calculated.Density)[Density.Subunit.milligram_per_liter]
                + (Sodium.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * (Math.Pow(10, -st.pH) + Math.Pow(10, st.pH - 14)))) / TDS_TO_CONDUCTIVITY_FACTOR;
            cond += PURE_WATER_CONDUCTIVITY_CORRECTION;
            st.Calculated.Conductivity = new ConductivityElectrolytic(cond, ConductivityElectrolytic.Subunit.microSiemens_per_centimeter);
        }

        /// <summary>
        /// Ratio of chloride plus sulfate to bicarbonate plus carbonate; zero HCO3 and CO3 give
        /// infinity or NaN.
        /// </summary>
        private static void CalculateLarsonSkjoldSaturationIndex(this Stream st)
        {
            double actualConc = (st.Conventional.Cl[SpeciesSubunit.MilligramPerLiter] / Chloride.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole])
                + (st.Conventional.SO4[SpeciesSubunit.MilligramPerLiter] / Sulfate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

            double normalizingConc = (st.Calculated.HCO3[SpeciesSubunit.MilligramPerLiter] / Bicarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole])
                + (st.Calculated.CO3[SpeciesSubunit.MilligramPerLiter] / Carbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]);

            var ls = actualConc / normalizingConc;
            st.SaturationIndices[ScalingSpecies.Larson_Skjold_Index] = ls;
        }
    }
}
#pragma warning restore 1591
