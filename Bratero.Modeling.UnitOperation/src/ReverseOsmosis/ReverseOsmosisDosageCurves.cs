/*
 * Computes scale-inhibitor product dosages in ppm for an RO concentrate stream from its saturation
 * indices. The constructor reads calcite (temperature corrected), the calcium phosphate ratio,
 * silica, gypsum, brucite and total iron from the concentrate once, and CalcTotalDosage passes
 * these cached values to the per-scalant curve methods. Each curve method matches the product name
 * by exact string and returns zero for names it does not list. The total is the largest scalant
 * dosage, plus an iron term for brackish systems, or the second-pass seawater curve instead,
 * capped at 50 ppm.
 */
using System;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class ReverseOsmosisDosageCurves
    {
        /// <summary>
        /// Upper bound applied to every result of CalcTotalDosage, so a curve that gives 80 ppm is
        /// reported as 50 ppm.
        /// </summary>
        private readonly Dosage MAX_DOSAGE = new Dosage(50, SpeciesSubunit.Ppm);
        /// <summary>
        /// Seawater calcite index below which CaCO3 returns fixed dosages instead of values scaled
        /// from the PC_191T quadratic.
        /// </summary>
        private const double SDI_SEAWATER_BREAKPOINT = 0.3;
        /// <summary>
        /// Used both as the PC-1630T threshold (at or below it, 0.254 ppm is returned) and as the
        /// fixed PC-191T seawater dosage of 0.47 ppm below the 0.3 breakpoint.
        /// </summary>
        private const double SDI_SEAWATER_BREAKPOINT_1630T = 0.47;
        /// <summary>
        /// PC-191T second-pass dosage when every hinge term in SecondPassSeaWater is zero.
        /// </summary>
        private const int MIN_DOSAGE_OF_BASE_PRODUCT_AT_ZERO_SI = 2;

        /// <summary>
        /// Kept because the seawater CaCO3 branch reads the CalciteROsmoticPressure index from the
        /// stream at call time, not from a cached field.
        /// </summary>
        private Stream Concentrate;

        /// <summary>
        /// Captured once in the constructor; CalcTotalDosage uses these values rather than
        /// rereading the stream.
        /// </summary>
        private double Calcite, CalciumPhosphateSR, SiO2SI, Gypsum, Brucite, FeComponent;

        public SystemTypes SystemType { get; private set; }

        public Percentage Recovery { get; private set; }

        public ReverseOsmosisDosageCurves(SystemTypes systemType, Stream concentrate, Percentage recovery)
        {
            SystemType = systemType;
            Concentrate = concentrate;
            Recovery = recovery;
            Calcite = GetCorrectedCalciteSaturationIndices(concentrate);
            CalciumPhosphateSR = ReverseOsmosisModel.GetCalciumPhosphateCorrectedSR(concentrate);
            // A missing MgOH2 or gypsum index becomes 0, which makes the hinge terms and the CaSO4
            // curve contribute nothing.
            Brucite = Concentrate.SaturationIndices.ContainsKey(ScalingSpecies.MgOH2) ? Concentrate.SaturationIndices[ScalingSpecies.MgOH2] : 0;
            SiO2SI = ReverseOsmosisModel.GetSiO2CorrectedSI(concentrate);
            Gypsum = Concentrate.SaturationIndices.ContainsKey(ScalingSpecies.CaSO4_Gypsum) ? Concentrate.SaturationIndices[ScalingSpecies.CaSO4_Gypsum] : 0;
            // Total iron is read in ppm with no presence check, and it feeds Fe only for brackish
            // systems.
            FeComponent = Concentrate.Calculated.TotalFe[SpeciesSubunit.Ppm];
        }

        /// <summary>
        /// For a brackish stream with CaCO3 6, CaSO4 2, SiO2 3 and Ca3PO4 0 ppm, the maximum is 6;
        /// 0.1 ppm iron adds 0.5 for PC-510T, giving 6.5, which stays under the 50 ppm cap. An
        /// unknown product gives zero throughout.
        /// </summary>
        public Dosage CalcTotalDosage(string product)
        {
            return Dosage.Min(
                SystemType != SystemTypes.SecondPassSeawater ?
                Dosage.Max(Dosage.Max(
                    CaCO3(product, Calcite),
                    CaSO4(product, Gypsum)), Dosage.Max(
                    SiO2(product, SiO2SI),
                    Ca3PO4(product, CalciumPhosphateSR))) +
                    (SystemType == SystemTypes.Brackish ? Fe(product, FeComponent) : Dosage.Zero) :
                SecondPassSeaWater(product, Calcite, Brucite), MAX_DOSAGE);
        }
        

        /// <summary>
        /// Each Max(threshold, SI) - threshold term is a hinge that stays zero until the index
        /// passes its threshold. With brucite 120 and calcite 5: 2 + 110×0.04 + 20×0.085 + 3×0.125
        /// = 8.475 ppm of PC-191T.
        /// </summary>
        public Dosage SecondPassSeaWater(string product, double calciteSI, double bruciteSI)
        {
            // Base PC-191T dosage for second pass sea water
            var PC_191T = MIN_DOSAGE_OF_BASE_PRODUCT_AT_ZERO_SI +
                (Math.Max(10, bruciteSI) - 10) * 0.04 +
                (Math.Max(100, bruciteSI) - 100) * 0.08499999999999999 +
                (Math.Max(2, calciteSI) - 2) * 0.12500000000000000 +
                (Math.Max(10, calciteSI) - 10) * -0.024999999999999994 +
                0.01 * Math.Pow(Math.Max(10, calciteSI) - 10, 2.0);
            // Sets a floor that grows with recovery: at 75% recovery the factor is 0.25, so the
            // 0.5 floor becomes 2 ppm and the 0.25 floor becomes 1 ppm.
            var recoveryFactor = 1 - Recovery[Percentage.Subunit.ratio];
            // The other products scale the PC-191T base by a fixed factor; each product's floor is
            // then applied to the scaled value.
            if (product == "PC-191T")
                return new Dosage(Math.Max(PC_191T, 0.5 / recoveryFactor), SpeciesSubunit.Ppm);            
            if (product == "PC-1020T")
                return new Dosage(Math.Max(PC_191T / 0.6710000000000000, 0.5 / recoveryFactor), SpeciesSubunit.Ppm);
            if (product == "PC-1638T")
                return new Dosage(Math.Max(PC_191T * 0.6000000000000000, 0.25 / recoveryFactor), SpeciesSubunit.Ppm);
            if (product == "PC-2888T")
                return new Dosage(Math.Max(PC_191T * (1 - 0.0100000000000000), 0.25 / recoveryFactor), SpeciesSubunit.Ppm);
            if (product == "PC-2860T")
                return new Dosage(Math.Max(PC_191T * 1.980000000000000, 0.50 / recoveryFactor), SpeciesSubunit.Ppm);
            if (product == "PC-1640")
                return new Dosage(Math.Max(PC_191T * 0.5680000000000000, 0.25 / recoveryFactor), SpeciesSubunit.Ppm);
            return Dosage.Zero;
        }

        /// <summary>
        /// Only brackish and seawater systems have calcite curves; any other system type falls
        /// through to zero.
        /// </summary>
        public Dosage CaCO3(string product, double calciteSI)
        {
            if (SystemType == SystemTypes.Brackish)
            {
                // Example: a corrected calcite index of 100 gives 0.0671×100 + 1.8545 = 8.5645
                // ppm.
                if (product == "PC-191T")
                    return new Dosage(0.06710000000000000 * calciteSI + 1.854500000000000, SpeciesSubunit.Ppm);
                if (product == "PC-504T")
                    return new Dosage(Math.Max(6.0, -0.0002659 * Math.Pow(calciteSI, 2.0) + 0.17374990000000000 * calciteSI - 3.7211033000000000), SpeciesSubunit.Ppm);
                if (product == "PC-510T")
                    return new Dosage(Math.Max(2.5, -0.0004715 * Math.Pow(calciteSI, 2.0) + 0.26840000000000000 * calciteSI - 7.285), SpeciesSubunit.Ppm);
                if (product == "PC-520T")
                    return new Dosage(-0.0002880000000000000 * Math.Pow(calciteSI, 2.0) + 0.13920000000000000 * calciteSI + 2.8570000000000000, SpeciesSubunit.Ppm);
                // This product and the matching lines in CaSO4 and Fe take another curve and
                // multiply it by 3 (9 in Fe) and then by 1.05.
                if (product == "PC-391T")
                    return new Dosage((-0.0001742 * Math.Pow(calciteSI, 2.0) + 0.08545330000000000 * calciteSI + 4.2232918000000000) * 3 * 1.05, SpeciesSubunit.Ppm);
                if (product == "PC-1020T")
                    return new Dosage(Math.Max(4.0, -0.0002743 * Math.Pow(calciteSI, 2.0) + 0.13204550000000000 * calciteSI + 2.8391389000000000), SpeciesSubunit.Ppm);
                if (product == "PC-2888T")
                    return new Dosage(Math.Max(4.0, -0.0002743 * Math.Pow(calciteSI, 2.0) + 0.13204550000000000 * calciteSI + 2.8391389000000000) * 0.6653, SpeciesSubunit.Ppm);
                if (product == "PC-2860T")
                    return new Dosage(Math.Max(4.0, -0.0002743 * Math.Pow(calciteSI, 2.0) + 0.13204550000000000 * calciteSI + 2.8391389000000000) * 1.3306, SpeciesSubunit.Ppm);
                if (product == "PC-1638T")
                    return new Dosage((0.06710000000000000 * calciteSI + 1.854500000000000) * 0.6000000000000000, SpeciesSubunit.Ppm);
                // Uses the natural log of the index, with a 4 ppm floor.
                if (product == "PC-1850T")
                    return new Dosage(Math.Max(4.0, 12.185 * Math.Log(calciteSI) - 46.0560000000000000), SpeciesSubunit.Ppm);
                if (product == "PC-1611T")
                    return new Dosage((0.0003 * Math.Pow(calciteSI, 2.0) + 0.08840000000000000 * calciteSI + 3.8886000000000000), SpeciesSubunit.Ppm);
            }

            // This branch reads its own index from the concentrate; the calciteSI argument is not
            // used here.
            if (SystemType == SystemTypes.Seawater)
            {
                // The stream must carry this index, because it is read without a key check.
                var CalciteSIRosmoticPressure = Concentrate.SaturationIndices[ScalingSpecies.CalciteROsmoticPressure];
                // At the 0.3 breakpoint this equals 0.7; at 0.5 it is 0.04 + 0.3 + 0.7 = 1.04.
                var PC_191T = Math.Pow(CalciteSIRosmoticPressure - SDI_SEAWATER_BREAKPOINT, 2) * 1 + 1.5 * (CalciteSIRosmoticPressure - SDI_SEAWATER_BREAKPOINT) + 0.7; ;
                // Used only by PC-1630T.
                var PC_2600T = 4.4944 * Math.Pow(CalciteSIRosmoticPressure, 2) - 1.8699 * CalciteSIRosmoticPressure + 0.1399;
                // Below the breakpoint each product returns its own constant; at or above it, the
                // product's dosage is scaled from PC_191T.
                if (product == "PC-191T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? SDI_SEAWATER_BREAKPOINT_1630T : PC_191T / 1.4893, SpeciesSubunit.Ppm);
                if (product == "PC-391T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 1.5750000000000002 : PC_191T / 1.4893 * 3 * 1.05, SpeciesSubunit.Ppm);
                if (product == "PC-1020T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 0.70000000000000000 : PC_191T, SpeciesSubunit.Ppm);
                // PC-1630T uses the 0.47 threshold with <=, unlike the other products, which use <
                // 0.3.
                if (product == "PC-1630T")
                    return new Dosage(CalciteSIRosmoticPressure <= SDI_SEAWATER_BREAKPOINT_1630T ? 0.25400000000000000 : PC_2600T, SpeciesSubunit.Ppm);
                if (product == "PC-2888T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 0.460000000000000 : PC_191T * 0.6650000000000000, SpeciesSubunit.Ppm);
                if (product == "PC-2860T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 0.460000000000000 : PC_191T * 1.330000000000000, SpeciesSubunit.Ppm);
                if (product == "PC-1638T")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 0.280000000000000 : PC_191T * 0.3972000000000000, SpeciesSubunit.Ppm);
                if (product == "PC-1640")
                    return new Dosage(CalciteSIRosmoticPressure < SDI_SEAWATER_BREAKPOINT ? 0.26000000000000000 : PC_191T * 0.3760000000000000, SpeciesSubunit.Ppm);
            }

            return Dosage.Zero;
        }

        /// <summary>
        /// Only PC-510T has a phosphate curve, and only for a ratio above 1; a ratio of 1.05 gives
        /// 5 ppm.
        /// </summary>
        public Dosage Ca3PO4(string product, double ca3PO4SI)
        {
            if (product.Equals("PC-510T") && ca3PO4SI > 1)
                return new Dosage(100 * ca3PO4SI - 100, SpeciesSubunit.Ppm);
            return Dosage.Zero;
        }

        /// <summary>
        /// Example: a silica index of 2.5 gives 55.95×2.5 - 120.09 = 19.785 ppm of PC-510T; low
        /// indices hold at the 3 ppm floor.
        /// </summary>
        public Dosage SiO2(string product, double sio2SI)
        {
            if (product == "PC-510T")
                return new Dosage(Math.Max(55.95 * sio2SI - 120.09, 3.0), SpeciesSubunit.Ppm);
            if (product == "PC-520T")
                return new Dosage(Math.Max(37.665 * sio2SI - 79.863, 3.0), SpeciesSubunit.Ppm);
            return Dosage.Zero;
        }

        public Dosage CaSO4(string product, double gypsum)
        {
            // Gypsum below 1 gives zero for every product. At exactly 1, the PC-191T base is 2 -
            // 2.5 + 1 = 0.5 ppm.
            if (gypsum >= 1)
            {
                var PC_191T = 2.0 * Math.Pow(gypsum, 2.0) - 2.5 * gypsum + 1.0;
                if (product == "PC-191T")
                    return new Dosage(PC_191T, SpeciesSubunit.Ppm);
                if (product == "PC-1638T")
                    return new Dosage(PC_191T / 1.667, SpeciesSubunit.Ppm);
                if (product == "PC-391T")
                    return new Dosage(PC_191T * 3 * 1.05, SpeciesSubunit.Ppm);
                // These three products use their own quadratics instead of scaling the PC-191T
                // base.
                if (product == "PC-504T")
                    return new Dosage(0.431 * Math.Pow(gypsum, 2) - 0.0850 * gypsum + 4.447, SpeciesSubunit.Ppm);
                if (product == "PC-510T")
                    return new Dosage(0.4923 * Math.Pow(gypsum, 2.0) + 0.3011 * gypsum + 0.5598, SpeciesSubunit.Ppm);
                if (product == "PC-520T")
                    return new Dosage(1.5700 * Math.Pow(gypsum, 2.0) + 0.5614 * gypsum + 0.5593, SpeciesSubunit.Ppm);
            }
            return Dosage.Zero;
        }

        /// <summary>
        /// Linear in total iron ppm; for example, 0.2 ppm iron gives 0.6 ppm of PC-191T or 1.0 ppm
        /// of PC-510T.
        /// </summary>
        public Dosage Fe(string product, double totalFe)
        {
            if (product == "PC-191T")
                return new Dosage(totalFe * 3.00, SpeciesSubunit.Ppm);
            if (product == "PC-1638T")
                return new Dosage(totalFe * 1.80, SpeciesSubunit.Ppm);
            if (product == "PC-391T")
                return new Dosage(totalFe * 9 * 1.05, SpeciesSubunit.Ppm);
            if (product == "PC-504T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-510T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-520T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-1630T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-1020T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-1611T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            if (product == "PC-1850T")
                return new Dosage(totalFe * 5.00, SpeciesSubunit.Ppm);
            return Dosage.Zero;
        }

        /// <summary>
        /// Scales the calcite index by 1 + (0.0385T² - 0.945T + 9.9728)/100 with T in Celsius. At
        /// 25 °C the factor is about 1.1041, so an index of 50 becomes about 55.2. A missing index
        /// returns 0.
        /// </summary>
        private Double GetCorrectedCalciteSaturationIndices(Stream concentrate)
        {
            Double correctedCalciteSI = 0;
            if(concentrate.SaturationIndices.ContainsKey(ScalingSpecies.CaCO3_Calcite))
            {
                correctedCalciteSI = concentrate.SaturationIndices[ScalingSpecies.CaCO3_Calcite];
                correctedCalciteSI = correctedCalciteSI * (1 + (0.038500 * Math.Pow(concentrate.Temperature[Temperature.Subunit.Celsius], 2) - 0.945 * concentrate.Temperature[Temperature.Subunit.Celsius] + 9.97280000000000) / 100 );
            }
            return correctedCalciteSI;
        }
    }
}
