#pragma warning disable 1591

using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

using System;
using System.Collections.Generic;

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
        private static Dictionary<Species, int> BICARBONATE_SPECIES = new Dictionary<Species, int>() {
            { Species.HCO3Minus,   1 },
            { Species.KHCO3Aq,     1 },
            { Species.MgHCO3Plus,  1 },
            { Species.NaHCO3Aq,    1 }
        };

        /// <summary>
        /// The value is a multiplier on each species' molar concentration when summing carbonate;
        /// NaHCO3Aq appears in both maps, so it counts toward bicarbonate and carbonate.
        /// </summary>
        private static Dictionary<Species, int> CARBONATE_SPECIES = new Dictionary<Species, int>() {
            { Species.CO3MinusMinus,    1 },
            { Species.H2CO3Aq,          1 },
            { Species.HCO2MinusPlus,    1 },
            { Species.K2CO3Aq,          1 },
            { Species.MgCO3Aq,          1 },
            { Species.Na2CO3Aq,         2 },
            { Species.NaHCO3PartAq,     1 },
            { Species.NaHCO3Aq,         1 },
            { Species.NaHCO3OrH2CO3Aq,  2 }
        };

        /// <summary>
        /// Upper bound on the speciation temperature for streams that are not fully vapour.
        /// </summary>
        static readonly Temperature MAX_TEMPERATURE = new Temperature(300, Temperature.Subunit.Celsius);
        /// <summary>
        /// Tiny non-zero total carbonate so a stream that condenses from vapour still passes the
        /// TotalCO3 &gt; 0 check in CanSpeciate.
        /// </summary>
        static readonly TotalCarbonate MIN_TOTALCARBONATE = (new TotalCarbonate(1E-13, SpeciesSubunit.EquivalentsMilli));

        public static void InitializeStream(this Stream stream)
        {
            stream.Initialize(true);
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
            if (p == Phase.VAPOR || p == Phase.SUPERHEATED)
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

        public static void SpeciateBypH(this Stream inStream, Temperature pHScaleTemp = default(Temperature), bool usepAlk = false)
        {
            Speciate(inStream, true, pHScaleTemp, usepAlk);
        }

        public static void SpeciateByH(this Stream inStream, Temperature pHScaleTemp = default(Temperature))
        {
            Speciate(inStream, false, pHScaleTemp, false);
        }

        /// <summary>
        /// When a SpeciationHandler is registered it replaces the built-in solver entirely, and the
        /// stream is still marked speciated.
        /// </summary>
        private static void Speciate(this Stream inStream, bool usePh = true, Temperature pHScaleTemp = default(Temperature), bool usepAlk = false)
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

                // Temperatures in the vapour path are clamped to 300 C before being passed to the
                // solver.
                MinEql me = new MinEql(25);
                me.AssignComponentsToMinEql(inStream);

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
                        me.FromAnalyticalInput(inStream.pH, malkInputM[MolarConcentration.Subunit.EquivalentsMilli], palkInputM[MolarConcentration.Subunit.EquivalentsMilli], inStream.IsPHDominantOnLowAlk);
                    }
                    else
                    {
                        me.FromAnalyticalInput(inStream.pH, malkInputM[MolarConcentration.Subunit.EquivalentsMilli], inStream.IsPHDominantOnLowAlk);
                    }
                }

                // if pHScaleTemp has been specified, and if MinEql's default temperature is unaltered, set it to it's STD temperature
                // it is required that speciation is carried out at it's STD temperature. (pH Scale temp shouldnt affect speciation temp)
                if (!isPHScaleTempSpecified && me.Temp != Stream.STANDARD_TEMPERATURE)
                    me.Temp = Stream.STANDARD_TEMPERATURE;

                // pH is solved at standard temperature unless a pH scale temperature was given,
                // then the solver is set back to the stream temperature for component values.
                inStream.pH = me.SolvedpH();

                if (me.Temp != temperature)
                    me.Temp = temperature;

                me.SetComponentsFromMinEql(inStream);

                //This needs to happen before any speciation attempts are carried out since InStream red alk values arent then used later
                inStream.Calculated.MAlkalinity = MAlkalinity.Max(MAlkalinity.Zero, MAlkalinity.FromMolarConcentration(me.GetMolarAlkalinity(4), inStream.Calculated.Density));
                inStream.Calculated.PAlkalinity = PAlkalinity.Max(PAlkalinity.Zero, PAlkalinity.FromMolarConcentration(me.GetMolarAlkalinity(8.3), inStream.Calculated.Density));

                if (isPHScaleTempSpecified)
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
                inStream.Calculated.FreeHPlus = Hydrogen.FromMolarConcentration(me.GetMolarConcentration(Species.HPlus), inStream.Calculated.Density);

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
            double ionicStrength = (Math.Log10(st.Calculated.TDS[SpeciesSubunit.MolPerKgss]) - 1) / 10;
            double calciumMeq = st.Conventional.Ca[SpeciesSubunit.EquivalentsMilli];
            double alkalMeq = st.Calculated.HCO3[SpeciesSubunit.EquivalentsMilli] + st.Calculated.CO3[SpeciesSubunit.EquivalentsMilli];
            double temperatureCoefficient = (-13.12) * Math.Log10(scaleTemp[Temperature.Subunit.Kelvin]) + 34.55;

            double pHs = 9.3 + ionicStrength + temperatureCoefficient - (Math.Log10(calciumMeq) + Math.Log10(alkalMeq) - 0.4);
            // Ryznar is 2*pHs - pH; for example pH 7.5 and pHs 7.0 give Langelier 0.5 and Ryznar
            // 6.5.
            double langelier = st.pH - pHs;
            double ryznar = 2 * pHs - st.pH;
            st.SaturationIndices[ScalingSpecies.LangelierIndex] = langelier;
            st.SaturationIndices[ScalingSpecies.RyznarIndex] = ryznar;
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
            st.Calculated.CO2 = CarbonDioxide.FromMolarConcentration(me.GetMolarConcentration(Species.CO2Aq), st.Calculated.Density);
        }

        private static void CalculateHydroxide(this Stream st, MinEql me)
        {
            st.Calculated.OH = Hydroxide.FromMolarConcentration(me.GetMolarConcentration(Species.OHMinus), st.Calculated.Density);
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
            double cond = (st.Calculated.TDS.ToDensity(st.Calculated.Density)[Density.Subunit.MilligramPerLiter]
                + (Sodium.EQUIVALENT_WEIGHT[MolarMass.Subunit.GramsPerMole] * (Math.Pow(10, -st.pH) + Math.Pow(10, st.pH - 14)))) / TDS_TO_CONDUCTIVITY_FACTOR;
            cond += PURE_WATER_CONDUCTIVITY_CORRECTION;
            st.Calculated.Conductivity = new ConductivityElectrolytic(cond, ConductivityElectrolytic.Subunit.MicroSiemensPerCentimeter);
        }

        /// <summary>
        /// Ratio of chloride plus sulfate to bicarbonate plus carbonate; zero HCO3 and CO3 give
        /// infinity or NaN.
        /// </summary>
        private static void CalculateLarsonSkjoldSaturationIndex(this Stream st)
        {
            double actualConc = (st.Conventional.Cl[SpeciesSubunit.MolPerKgss] / Chloride.EQUIVALENT_WEIGHT[MolarMass.Subunit.GramsPerMole])
                + (st.Conventional.SO4[SpeciesSubunit.MolPerKgss] / Sulfate.EQUIVALENT_WEIGHT[MolarMass.Subunit.GramsPerMole]);

            double normalizingConc = (st.Calculated.HCO3[SpeciesSubunit.MolPerKgss] / Bicarbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.GramsPerMole])
                + (st.Calculated.CO3[SpeciesSubunit.MolPerKgss] / Carbonate.EQUIVALENT_WEIGHT[MolarMass.Subunit.GramsPerMole]);

            var ls = actualConc / normalizingConc;
            st.SaturationIndices[ScalingSpecies.LarsonSkjold] = ls;
        }
    }
}
#pragma warning restore 1591
