/*
 * Scores whether the calcium carbonate scale inhibitor dose in treated water is enough for its
 * calcite saturation. Solve first corrects the calcite saturation index with AdjustToFrenchCreek;
 * if 0.94 times the corrected value is not above 1, the result is green and no inhibitor is
 * needed. Otherwise it nets each inhibitor's ppm against iron, manganese and suspended solids and
 * drops any inhibitor whose saturation limit is exceeded. The remaining amounts are weighted by
 * temperature-dependent rate terms and turned into a percentage of the required dose. That
 * percentage selects the message, the scaled value and, through GetResultColour, the colour, while
 * the recommendation text builds up in one StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.OTO.Scale
{
    public class CaCO3Scaling : OTOPerformanceMetric
    {        
        #region dependence parameters
                   
        const double MWAMP = 299;   // Molecular Weight of 2-Amino-2-Methylpropanol CH3CH3CNHCH2OH - BRATERO_PARAMETER from 0  BRATERO_CODE_REVISION=53
        const double MWHEDP = 206;   // Molecular Weight of HEDP H2HPO3H2PO3CH3CHOH  BRATERO_CODE_REVISION=54
        const double MWPAA = 1000;  // Molecular Weight of PAA [CH2CH(CO2H)]n/1000 535
        const double MWTRC = 1670;  // Molecular Weight of TRC Traditional Fitting Corrosion Inhibitor (TFCI) 535
        const double FCTOTGFactor = 0.94; // Conversion from TOTG to FC 538
        const double SHMPTOPAAConvert = 1.69;  // Assume SHMP is 100% converted to PO4 and then converted to equivalent PAA 552  BRATERO_CODE_REVISION=53
        const double PSOTOHEDPConvert = 0.2;   // Factor to convert HPO3 to HEDP 553 BRATERO_CODE_REVISION=52
        /// <summary>
        /// Each SATLIM value is compared with the adjusted calcite index in Solve. Once the index
        /// exceeds it, that inhibitor's amount is set to zero and a not-recommended message is
        /// added.
        /// </summary>
        const double SATLIMSHMP = 40.0;  // SHMP saturation index upper limit is 40 unless FCTOTG is > 1 579 BRATERO_CODE_REVISION=39
        const double SATLIMTRC = 60.0;  // TRC saturation index upper limit is 60 unless FCTOTG is > 1 580 BRATERO_CODE_REVISION=39
        const double SATLIMPSO = 60.0;  // PSO saturation index upper limit is 60 unless FCTOTG is > 1 581 BRATERO_CODE_REVISION=39
        const double SATLIMPAA = 100.0;  // PAA saturation index upper limit is 100 unless FCTOTG is > 1 582 BRATERO_CODE_REVISION=39
        const double SATLIMHEDP = 100.0; // HEDP saturation index upper limit is 100 unless FCTOTG is > 1 583 BRATERO_CODE_REVISION=39
        const double SATLIMAMP = 100.0; // AMP saturation index upper limit is 100 unless FCTOTG is > 1 584 BRATERO_CODE_REVISION=39

        const double OUTPUTMIN = 0.0; // BRATERO_PARAMETER fixed for Program Status 0  BRATERO_CODE_REVISION=69
        const double OUTPUTMAX = 1200; // BRATERO_PARAMETER fixed for Program Status

        /// <summary>
        /// Band edges for the percentage of required dose: below 70 is critically under-dosed, 70
        /// to below 100 under-dosed, 100 to below 200 sufficient and 200 to below 500 more than
        /// sufficient. OUTPUTMAX closes the last band at 1200.
        /// </summary>
        const double THRESHOLVERYLOW = 70.0; //  BRATERO_PARAMETER
        const double THRESHOLDLOW = 100; // BRATERO_PARAMETER
        const double THRESHOLDHIGH = 200; // BRATERO_PARAMETER 920
        const double THRESHOLDVERYHIGH = 500; // BRATERO_PARAMETER  
        #endregion
        public override int SortOrder { get { return 1; } }

        public CaCO3Scaling()
        {
        }        
        
        /// <summary />
        public override OTOPerformanceMetricResult Solve(CultureInfo ci, Stream treatedWaterAtTempSim, List<ProductInfo> products, OTOData otoData,
            double pHAt25C, UnitSystem preferredUnit)
        {
            #region var
            // Raw calcite saturation index of the treated water at simulation temperature. It is
            // the input to the correction and also the reported ResultValue when no inhibition is
            // needed.
            var minEqlCalcite = treatedWaterAtTempSim.SaturationIndices[ScalingSpecies.CaCO3_Calcite];
            var adjustedMinEqCalcite = AdjustToFrenchCreek(minEqlCalcite, pHAt25C, otoData.TemperatureSim, treatedWaterAtTempSim);  // 504 611
            // Because CalciteFC subtracts 1 and calciteFCH adds it back, calciteFCH is just the
            // adjusted index × 0.94. An adjusted index of 50 gives calciteFCH 47 and CalciteFC 46,
            // and CalciteFC is the base of the power-law rate terms.
            var CalciteFC = adjustedMinEqCalcite * FCTOTGFactor - 1; // 505
            var calciteFCH = CalciteFC + 1; // 505
            // Net SHMP ppm after iron and manganese take their share. With 10 ppm SHMP, 1 ppm Fe3
            // and 0.5 ppm Mn it is 10 − 0.4 − 0.1 = 9.5. It can go negative and is only clamped
            // inside the inhibition branch.
            var shmp = new HexametaPO4(treatedWaterAtTempSim.Nonconventional.HexametaPO4[SpeciesSubunit.Ppm] - treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm] / 2.5 - treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm] / 5, SpeciesSubunit.Ppm);
            // TRC nets both HSP2 forms against Fe3/4, Mn/4 and 0.014345 × TSS. PAA uses /5
            // divisors and 1.33 times the same TSS term; HEDP and PSO use /20 and have no TSS
            // term.
            var trc = new HSP2(treatedWaterAtTempSim.Nonconventional.HSP2[SpeciesSubunit.Ppm] + treatedWaterAtTempSim.Nonconventional.tagHSP2[SpeciesSubunit.Ppm] - treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm] / 4 - treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm] / 4 - 0.014345 * treatedWaterAtTempSim.Nonconventional.TSS[SpeciesSubunit.Ppm], SpeciesSubunit.Ppm);
            var paa = new PolyacrylicAcid(treatedWaterAtTempSim.Nonconventional.PolyacrylicAcid[SpeciesSubunit.Ppm] - treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm] / 5 - treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm] / 5 - 1.33 * (0.014345 * treatedWaterAtTempSim.Nonconventional.TSS[SpeciesSubunit.Ppm]), SpeciesSubunit.Ppm);
            var hedp = new HEDP(treatedWaterAtTempSim.Nonconventional.HEDP[SpeciesSubunit.Ppm] - treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm] / 20 - treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm] / 20, SpeciesSubunit.Ppm);
            var pso = new PSO(treatedWaterAtTempSim.Nonconventional.PSO[SpeciesSubunit.Ppm] - treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm] / 20 - treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm] / 20, SpeciesSubunit.Ppm);


            // Determine temperature in degrees kelvin
            var tinK = (1.987 * (otoData.TemperatureIn[Temperature.Subunit.kelvin] + otoData.TemperatureOut[Temperature.Subunit.kelvin]) / 2); // 651 BRATERO_CODE_REVISION=52 tinK

            // TRC determination of KspTRC   
            var lnKspSHMPof2ProtonFactor = 1 + 21.9 * Math.Exp(1242.1 / tinK); // 652 BRATERO_CODE_REVISION=39 lnKspSHmpof2ProtonFactor
            var lnKspSHMPof1ProtonFactor = 1 + .01151 * Math.Exp(5375.2 / tinK); // 653 BRATERO_CODE_REVISION=39 lnKspSHMPof1ProtonFactor
            var lnKspTRCof2ProtonFactor = 1 + 21.9 * Math.Exp(1242.1 / tinK); // 654 BRATERO_CODE_REVISION=39 lnKspTRCof2ProtonFactor
            var lnKspPAAFactor = 1 + 21.9 * Math.Exp(1242.1 / tinK);  // 658 lnKspPAAFactor
            var lnKspHEDPof1ProtonFactor = 1 + 0.0005273 * Math.Exp(7124.98 / tinK);  // 659 BRATERO_CODE_REVISION=39 lnKspHEDPof1ProtonFactor 
            var lnKspAMPof1ProtonFactor = 1 + .01151 * Math.Exp(5375.2 / tinK); // 660 BRATERO_CODE_REVISION=54 lnKspAMPof1ProtonFactor
            #endregion
            #region Begin Eight: Validate Input
            this.ValidateInputs(treatedWaterAtTempSim, products, otoData);
            #endregion
            // ResultValue starts as NaN and is overwritten on every path that returns.
            var oTOPerformanceMetricResult = new OTOPerformanceMetricResult(OTOMetricCategory.Scale, Names.CaCO3Scale, OTOMetricModelID.CaCO3Scaling, double.NaN);
            #region OuterIf
            // Inhibition is evaluated only when 0.94 × adjusted index exceeds 1; at exactly 1 or
            // below, the else branch reports green.
            if (calciteFCH > 1) // 380 Bwlib/clsmetricsTask RequiredCarbonateInhibitorPercentage BRATERO_CODE_REVISION=67  
            {
                var factorConsumingCalcite = new StringBuilder();

                // When Fe3, Mn and TSS are all zero or below, one no-consumption message is
                // written. Otherwise a line is added for each species that is positive.
                if (treatedWaterAtTempSim.Conventional.Fe3 <= FerricIron.Zero && treatedWaterAtTempSim.Conventional.Mn <= Manganese.Zero && treatedWaterAtTempSim.Nonconventional.TSS <= TotalSuspendedSolids.Zero)
                { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.NoFactorConumingCaCO3); }
                // < 665
                // 666  BRATERO_CODE_REVISION=9 lblFactorConsumingCalcite
                // 667  BRATERO_CODE_REVISION=9
                // 668  BRATERO_CODE_REVISION=9
                else
                {
                    if (treatedWaterAtTempSim.Conventional.Fe3 > FerricIron.Zero)
                    { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_Fe, RoundConcentration(treatedWaterAtTempSim.Conventional.Fe3[SpeciesSubunit.Ppm])); }
                    if (treatedWaterAtTempSim.Conventional.Mn > Manganese.Zero)
                    { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_Mn, RoundConcentration(treatedWaterAtTempSim.Conventional.Mn[SpeciesSubunit.Ppm])); }
                    if (treatedWaterAtTempSim.Nonconventional.TSS > TotalSuspendedSolids.Zero)
                    { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_TSS, RoundConcentration(treatedWaterAtTempSim.Nonconventional.TSS[SpeciesSubunit.Ppm])); }
                }

                // 688 BRATERO_CODE_REVISION=9
                // 689
                if (treatedWaterAtTempSim.Nonconventional.HexametaPO4 <= HexametaPO4.Zero)
                { shmp = HexametaPO4.Zero; } // 690 If(H120 = 0 Then myShmp = 0
                else if (shmp < HexametaPO4.Zero)
                { shmp = HexametaPO4.Zero; } // 691 < 692 >
                else { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_SHMP, RoundConcentration(shmp[SpeciesSubunit.Ppm]), RoundConcentration(treatedWaterAtTempSim.Nonconventional.HexametaPO4[SpeciesSubunit.Ppm])); }
                //693 BRATERO_CODE_REVISION=9 lblFactorConsumingCalcite
                var shmpPAA = shmp[SpeciesSubunit.Ppm] * SHMPTOPAAConvert / MWPAA / MWPAA; // 695 <
                // 696
                if (adjustedMinEqCalcite > SATLIMSHMP && (shmpPAA > 0))
                {
                    shmpPAA = 0; // 697 < 698 718
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.SHMP_NotRecommendedAboveCalcite, RoundConcentration(SATLIMSHMP));
                } 
                // TRC's dosed amount is the sum of HSP2 and tagged HSP2, but the message reports
                // only the untagged HSP2 as the dose.
                if (treatedWaterAtTempSim.Nonconventional.HSP2[SpeciesSubunit.Ppm] + treatedWaterAtTempSim.Nonconventional.tagHSP2[SpeciesSubunit.Ppm] <= 0) { trc = HSP2.Zero; } // 699
                else if (trc < HSP2.Zero)
                { trc = HSP2.Zero; } // 700 < 701 719 BRATERO_CODE_REVISION=9 lblFactorConsumingCalcite
                else { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_HSP2, RoundConcentration(trc[SpeciesSubunit.Ppm]), RoundConcentration(treatedWaterAtTempSim.Nonconventional.HSP2[SpeciesSubunit.Ppm])); }
                // The TRC amount is net ppm / MWPAA / MWTRC, and its limit below is 60.
                var trcMW = trc[SpeciesSubunit.Ppm] / MWPAA / MWTRC; // 703
                // < 704
                if (adjustedMinEqCalcite > SATLIMTRC && (trcMW > 0))
                {
                    trcMW = 0; // 705 < 706 722 BRATERO_CODE_REVISION=9 lblFactorConsumingCalcite
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.HSP2_NotRecommendedAboveCalcite, RoundConcentration(SATLIMTRC));
                }
                // PAA follows the same pattern; its amount is net ppm divided by MWPAA twice, and
                // its limit is 100.
                if (treatedWaterAtTempSim.Nonconventional.PolyacrylicAcid <= PolyacrylicAcid.Zero) { paa = PolyacrylicAcid.Zero; } // 707
                else if (paa < PolyacrylicAcid.Zero) { paa = PolyacrylicAcid.Zero; } // 708
                else { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_PAA, RoundConcentration(paa[SpeciesSubunit.Ppm]), RoundConcentration(treatedWaterAtTempSim.Nonconventional.PolyacrylicAcid[SpeciesSubunit.Ppm])); }
                // < 722 (nul) 709
                // 710 BRATERO_CODE_REVISION=9
                var paaMW = paa[SpeciesSubunit.Ppm] / MWPAA / MWPAA; // 711
                // < 712
                if (adjustedMinEqCalcite > SATLIMPAA && (paaMW > 0))
                {
                    paaMW = 0; // 713 < 714
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PAA_NotRecommendedAboveCalcite, RoundConcentration(SATLIMPAA));
                } 
                if (treatedWaterAtTempSim.Nonconventional.PSO <= PSO.Zero) { pso = PSO.Zero; } // 715
                else if (pso < PSO.Zero) { pso = PSO.Zero; } // 716 < 717
                else { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_PSO, RoundConcentration(pso[SpeciesSubunit.Ppm]), RoundConcentration(treatedWaterAtTempSim.Nonconventional.PSO[SpeciesSubunit.Ppm])); }// 723
                // PSO enters as an HEDP equivalent: net ppm × 0.2, divided by MWPAA and by MWHEDP.
                var hedpFromPSO = pso[SpeciesSubunit.Ppm] * PSOTOHEDPConvert / MWPAA / MWHEDP; // 724
                // < 725
                if (adjustedMinEqCalcite > SATLIMPSO && (hedpFromPSO > 0))
                {
                    hedpFromPSO = 0; // 726 < 
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PSO_NotRecommendedAboveCalcite, RoundConcentration(SATLIMPSO));
                } 
                if (treatedWaterAtTempSim.Nonconventional.HEDP <= HEDP.Zero) { hedp = HEDP.Zero; } // 727 < 732
                else if (hedp < HEDP.Zero) { hedp = HEDP.Zero; } // 728
                else { factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.FactorConsumingCaCO3_HEDP, RoundConcentration(hedp[SpeciesSubunit.Ppm]), RoundConcentration(treatedWaterAtTempSim.Nonconventional.HEDP[SpeciesSubunit.Ppm])); }
                // The HEDP amount is net ppm / MWPAA / MWHEDP, and its limit is 100.
                var hedpMW = hedp[SpeciesSubunit.Ppm] / MWPAA / MWHEDP; // 732
                // < 733
                if (adjustedMinEqCalcite > SATLIMHEDP && (hedpMW > 0))
                {
                    hedpMW = 0; // 734 < 735
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.HEDP_NotRecommendedAboveCalcite, RoundConcentration(SATLIMHEDP));
                } 
                // AMP is taken as dosed, with no consumption subtraction and no zero clamp, so
                // only its saturation limit of 100 can remove it.
                var amp = treatedWaterAtTempSim.Nonconventional.AMP;
                var ampMW = amp[SpeciesSubunit.Ppm] / MWPAA / MWAMP; // 739
                // < 740
                if (adjustedMinEqCalcite > SATLIMAMP && (ampMW > 0))
                {
                    ampMW = 0; // 741 < 746
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.AMP_NotRecommendedAboveCalcite, RoundConcentration(SATLIMAMP));
                } 
                // Total of the six amounts. Every term except AMP has been clamped to zero or
                // above.
                var sumOfProducts = ampMW + paaMW + hedpMW + trcMW + shmpPAA + hedpFromPSO; // 744

                double ampRatio = 0, paaRatio = 0, hedpRatio = 0, trcRatio = 0, shmpRatio = 0, psoRatio = 0;
                // With nothing effective left, the method returns early with red, value 0 and a
                // single message built from the adjusted index. The factor text gathered so far is
                // not included.
                if (sumOfProducts <= 0)
                {
                    oTOPerformanceMetricResult.ResultColor = MetricColor.Red;
                    oTOPerformanceMetricResult.Recommendation = string.Format(new SignificantFiguresFormatter(ci), Modeling.UnitOperation.Properties.Resources.EffectiveCaCO3InhibitorLevelZero, RoundSaturationIndex(adjustedMinEqCalcite)); // 748
                    oTOPerformanceMetricResult.ResultValue = 0; // 749 751
                    oTOPerformanceMetricResult.ScaledResultValue = 0;// 757
                    return oTOPerformanceMetricResult;
                }
                else
                {
                    // Each ratio is one product's share of the total, so the six shares add up to
                    // 1. For example, 0.0003 PAA and 0.0001 HEDP give shares of 0.75 and 0.25.
                    ampRatio = ampMW / sumOfProducts; // 755
                    paaRatio = paaMW / sumOfProducts; // 756
                    hedpRatio = hedpMW / sumOfProducts; // 757
                    trcRatio = trcMW / sumOfProducts;// 758
                    shmpRatio = shmpPAA / sumOfProducts; // 759
                    psoRatio = hedpFromPSO / sumOfProducts;
                }

                var tempLnKsp = 0.0;
                // When the factor exceeds calciteFCH the first fit is used, otherwise the second.
                // Both multiply a power of CalciteFC by exp(−E/tinK), and CalciteFC is above 0 in
                // this branch, so each term is positive.
                if (lnKspSHMPof2ProtonFactor > calciteFCH) { tempLnKsp = 0.00017505 * Math.Exp(-6727.6 / tinK) * Math.Pow(CalciteFC, 1.1481); } //761
                else { tempLnKsp = 0.000010751 * Math.Exp(-7862.5 / tinK) * Math.Pow(CalciteFC, 2.062); } //763
                var lnKspSHMP = tempLnKsp; // 765
                if (lnKspTRCof2ProtonFactor > calciteFCH) { tempLnKsp = 0.00017505 * Math.Exp(-6727.6 / tinK) * Math.Pow(CalciteFC, 1.1481); } //766
                else { tempLnKsp = 0.000010751 * Math.Exp(-7862.5 / tinK) * Math.Pow(CalciteFC, 2.062); } //768
                var lnKspTRC = tempLnKsp; //771
                if (lnKspHEDPof1ProtonFactor > calciteFCH) { tempLnKsp = 0.00067986 * Math.Exp(-6899.5 / tinK) * Math.Pow(CalciteFC, 0.759); } //772
                else { tempLnKsp = 0.08037 * Math.Exp(-11404.7 / tinK) * Math.Pow(CalciteFC, 1.391); } //774
                var lnKspHEDP = tempLnKsp; //777
                if (lnKspSHMPof1ProtonFactor > calciteFCH) { tempLnKsp = 0.000050054 * Math.Exp(-5539.5 / tinK) * Math.Pow(CalciteFC, 0.9166); } //778
                else { tempLnKsp = 0.013561 * Math.Exp(-12283.7 / tinK) * Math.Pow(CalciteFC, 2.1713); } //780
                var lnKspSHMPof1 = tempLnKsp; //781
                if (lnKspAMPof1ProtonFactor > calciteFCH) { tempLnKsp = 0.000050054 * Math.Exp(-5539.5 / tinK) * Math.Pow(CalciteFC, 0.9166); } //782
                else { tempLnKsp = 0.013561 * Math.Exp(-12283.7 / tinK) * Math.Pow(CalciteFC, 2.1713); } //784
                var lnKspAMP = tempLnKsp; //  787
                if (lnKspPAAFactor > calciteFCH) { tempLnKsp = 0.00017505 * Math.Exp(-6727.6 / tinK) * Math.Pow(CalciteFC, 1.1481); } //788
                else { tempLnKsp = 0.000010751 * Math.Exp(-7862.5 / tinK) * Math.Pow(CalciteFC, 2.062); } //790
                var lnKspPAA = tempLnKsp; //  793 

                double lnKspRatioAMP = 0, lnKspRatioPAA = 0, lnKspRatioHEDP = 0, lnKspRatioSHMP = 0, lnKspRatioTRC = 0, lnKspRatioPSO = 0;
                // Each share is divided by a rate term and the results are summed. A > 0 guard
                // leaves a contribution at zero instead of dividing by a non-positive term.
                if (lnKspHEDP > 0)
                { lnKspRatioAMP = ampRatio / lnKspHEDP; } // 801
                else { lnKspRatioAMP = 0; }
                if (lnKspSHMP > 0)
                { lnKspRatioPAA = paaRatio / lnKspSHMP; }// 805
                else { lnKspRatioPAA = 0; }
                if (lnKspSHMPof1 > 0)
                { lnKspRatioHEDP = hedpRatio / lnKspSHMPof1; }// 809
                else { lnKspRatioHEDP = 0; }
                if (lnKspPAA > 0)
                { lnKspRatioSHMP = shmpRatio / lnKspPAA; }// 813
                else { lnKspRatioSHMP = 0; }
                if (lnKspTRC > 0)
                { lnKspRatioTRC = trcRatio / lnKspTRC; }// 817
                else { lnKspRatioTRC = 0; }
                if (lnKspAMP > 0)
                { lnKspRatioPSO = psoRatio / lnKspAMP; }// 821
                else { lnKspRatioPSO = 0; }

                var lnKspRatio = lnKspRatioAMP + lnKspRatioPAA + lnKspRatioHEDP + lnKspRatioSHMP + lnKspRatioTRC + lnKspRatioPSO;

                // The exponent below is applied to the residence time in minutes.
                var resTimeMinutes = otoData.ResidenceTime[Time.Subunit.minute]; // 831
                // set inh dose
                double minimumInhibitDoseRequired;

                // The required dose grows with residence time to the power 0.2375 and falls as the
                // weighted ratio sum rises. 10 minutes gives 10^0.2375 ≈ 1.728, so a ratio sum of
                // 2 gives a dose of about 0.864.
                var inhibitorDose = Math.Pow(resTimeMinutes, .2375) / lnKspRatio; // equation D703

                // adjust inhibitor required if CLIO active, adjust 
                if (otoData.CLIO >= 1)
                {
                    minimumInhibitDoseRequired = inhibitorDose * 0.8; // BRATERO_PARAMETER
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.ReduceInhibitor20);
                }
                else if (otoData.CLIO >= .5) // BRATERO_PARAMETER
                {
                    minimumInhibitDoseRequired = inhibitorDose * 0.9;    //BRATERO_PARAMETER
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.ReduceInhibitor10);
                }
                else
                {
                    minimumInhibitDoseRequired = inhibitorDose;
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.DoesNotReduceInhibitor);
                }
                // Percentage of the required dose actually present. A product sum of 0.0006
                // against a required 0.0005 gives 120 percent, which lands in the sufficient band.
                var calcitePercentage = 100 * sumOfProducts / minimumInhibitDoseRequired; // 838 
                // 682BRATERO_CODE_REVISION=54  BRATERO_PARAMETER
                var message = string.Format(Modeling.UnitOperation.Properties.Resources.InhibitorDoseIsResultPercent, RoundConcentration(calcitePercentage), RoundSaturationIndex(adjustedMinEqCalcite));
                factorConsumingCalcite.AppendFormat(message);

                // 841
                // 842 << CREW PROGRAM STATUS REMARKS:"HOLDBACK" UNADJUSTED RELATIVE TO TEST MEASURED WITH "THRESHOLD INHIBITOR SUBSTITUTION TEST". 
                if (calcitePercentage < 0)
                {
                    oTOPerformanceMetricResult.ResultColor = MetricColor.Gray;
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramBelowMin); // 843

                    oTOPerformanceMetricResult.ScaledResultValue = 0;

                } //lcYellow
                else if (calcitePercentage < THRESHOLVERYLOW && calcitePercentage >= 0)
                {
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramCriticallyUnderDosed); // 844

                    // Below 70 percent, 0.01 × percentage stays under 0.7, so GetResultColour
                    // always returns red here. The next band gives 0.7 up to below 1, which is
                    // always yellow.
                    oTOPerformanceMetricResult.ScaledResultValue = 0.01 * calcitePercentage;
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);
                } //O6_RED
                else if (calcitePercentage < THRESHOLDLOW && calcitePercentage >= THRESHOLVERYLOW)
                {
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramUnderDosed); // 846

                    oTOPerformanceMetricResult.ScaledResultValue = 0.01 * calcitePercentage;
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);
                } //lcYellow
                else if (calcitePercentage < THRESHOLDHIGH && calcitePercentage >= THRESHOLDLOW)
                {
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramSufficient); // 848

                    // Between 100 and 200 percent the scaled value is pinned at 1, which is green.
                    oTOPerformanceMetricResult.ScaledResultValue = 1;
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);
                } // lcGreen
                else if (calcitePercentage < THRESHOLDVERYHIGH && calcitePercentage >= THRESHOLDHIGH)
                {
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramMoreThanSufficient); // 850

                    // Over-dosing is penalised linearly: 1.2 − 0.001 × percentage gives 1.0 at 200
                    // percent (green), 0.95 at 250 (yellow) and just above 0.7 near 500.
                    oTOPerformanceMetricResult.ScaledResultValue = -0.001 * calcitePercentage + 1.2;
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);

                } //lcYellow
                else if (calcitePercentage < OUTPUTMAX && calcitePercentage >= THRESHOLDVERYHIGH)
                {
                    // The same line continues from 0.7 at 500 percent down to 0.0 at 1200. At 600
                    // percent it is 0.6, which is red.
                    oTOPerformanceMetricResult.ScaledResultValue = -0.001 * calcitePercentage + 1.2;
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramMuchMoreThanSufficient); // 852BRATERO_CODE_REVISION=8
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);
                } // lcYellow
                else
                {
                    // 1200 percent and above, or a NaN percentage that fails every comparison,
                    // ends here with scaled value 0 and red.
                    factorConsumingCalcite.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.TreatmentProgramOverdosed); // 854 BRATERO_CODE_REVISION=8 
                    oTOPerformanceMetricResult.ScaledResultValue = 0;
                    oTOPerformanceMetricResult.ResultColor = GetResultColour(oTOPerformanceMetricResult.ScaledResultValue);
                }

                oTOPerformanceMetricResult.Recommendation = factorConsumingCalcite.ToString();
                // ResultValue carries the unscaled percentage, while ScaledResultValue drives the
                // colour.
                oTOPerformanceMetricResult.ResultValue = calcitePercentage; //856 taking the w322 for the UI colouring
            }
            #endregion
            else // < 863 BRATERO_CODE_REVISION=9
            {
                // <864
                oTOPerformanceMetricResult.ResultColor = MetricColor.Green;
                // The message shows the adjusted index, but ResultValue is the raw minEqlCalcite
                // and the scaled value is fixed at 1.
                oTOPerformanceMetricResult.Recommendation = string.Format(Modeling.UnitOperation.Properties.Resources.CalciteDoesNotRequireInhibition, RoundSaturationIndex(adjustedMinEqCalcite)); // 870
                oTOPerformanceMetricResult.ResultValue = minEqlCalcite;
                oTOPerformanceMetricResult.ScaledResultValue = 1;
            }
            #region return
            return oTOPerformanceMetricResult;
            #endregion
        }
        /// <summary>
        /// Below 0.7 is red, 0.7 up to below 1 is yellow, and 1 or more is green. A NaN fails both
        /// tests and returns green.
        /// </summary>
        private MetricColor GetResultColour(double scaledValue)
        {
            #region body
            if (scaledValue < .7)
            {
                return MetricColor.Red;
            }
            else if (scaledValue >= .7 && scaledValue < 1)
            {
                return MetricColor.Yellow;
            }
            else
            {
                return MetricColor.Green;
            }
            #endregion
        }

        /// <summary>
        /// No preconditions: the metric runs for every input.
        /// </summary>
        public override bool CanRun(Stream treatedWater, List<ProductInfo> products, OTOData otoData)
        {

            return true;
        }

        /// <summary>
        /// Adjust calculated CaCO3 Saturation index to minimize error for French Creek membrane systems.
        /// </summary>
        /// <param name="minEqlCalcite">The calculated calcite saturation index.</param>
        /// <param name="pHAt25C">The measured pH at 25°C.</param>
        /// <param name="streamTemp">The temperature of the stream.</param>
        /// <param name="treatedWaterAtTempSim">The treated water.</param>
        /// <returns> The adjusted saturation index</returns>
        private double AdjustToFrenchCreek(double minEqlCalcite, double pHAt25C, Velrirel.Numerics.SI.Temperature streamTemp,
            Stream treatedWaterAtTempSim)
        {
            #region var
            // The inputs are moved to log10 or reciprocal form. M alkalinity, calcium and the
            // index must be positive, or Math.Log10 yields −∞ or NaN. A zero sodium is replaced by
            // 1 so that its log is 0.
            var logP = Math.Log10(treatedWaterAtTempSim.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]);
            var logNa = Math.Log10(treatedWaterAtTempSim.Conventional.Na == Sodium.Zero ? 1 : treatedWaterAtTempSim.Conventional.Na[SpeciesSubunit.Ppm]);//binq 57
            var log4 = Math.Log10(treatedWaterAtTempSim.Conventional.Ca[SpeciesSubunit.Ppm]);
            var temperature = streamTemp[Temperature.Subunit.kelvin];
            var r_temperature = 1.0 / (temperature);
            var logCalcite = Math.Log10(minEqlCalcite);
            var root = Math.Sqrt(treatedWaterAtTempSim.IonicStrength);
            #endregion
            // Fitted polynomial in the logs, the temperature and its reciprocal, the ratio of pH
            // at 25 °C to stream pH, and √ionic strength, plus pairwise interaction terms. It
            // gives log10 of the adjusted index.
            var ppowbinq56 = 12.8686170307903 + 0.864856814677956 * log4 + -0.046818308656515 * logP + -0.0028624303946725 * logNa + -0.0461261870644444 * temperature + -3298.90653386791 * r_temperature + 1.3481546653543 * logCalcite + 12.1125915949996 * (pHAt25C / treatedWaterAtTempSim.pH) + 8.55412622677876 * root + log4 * logP * -0.031272149569431 + log4 * temperature * 0.00663781027504136 + logP * logCalcite * 0.0486174571610289 + temperature * logCalcite * -0.00146016907789465 + log4 * (pHAt25C / treatedWaterAtTempSim.pH) * -2.88209851066749 + (pHAt25C / treatedWaterAtTempSim.pH) * root * -8.31504802596645;

            // Raises 10 to the fit, so the result is positive for any finite fit; a fit of 1.7
            // gives about 50.1.
            return Math.Pow(10, ppowbinq56);
        }
    }
}
