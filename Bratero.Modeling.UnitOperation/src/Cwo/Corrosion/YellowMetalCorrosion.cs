/*
 * Rates yellow-metal corrosion from the summed BZT, TT and BMDZ residual. Any BBT present makes
 * the result gray. If neither copper alloys nor admiralty brass is flagged, azole is scored
 * against five times the dissolved copper. Otherwise ammonia, copper and zinc set a driving force,
 * and azole over that force decides early red or yellow. When azole suffices, the dominant azole
 * sets an effective dose that feeds a shared exponential rate formula, with coefficients per azole
 * and metal. The larger of the copper and brass rates then sets the final color. All messages
 * accumulate in one StringBuilder.
 */
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CT = Bratero.Modeling.Species;
using RS = Bratero.Modeling.UnitOperation.Properties.Resources;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    public class YellowMetalCorrosion : PerformanceMetric
    {
        public override int SortOrder { get { return 10; } }

        /// <summary>
        /// Dissolved copper above this lets the metric run even when no yellow metal is flagged in
        /// CWOData.
        /// </summary>
        private readonly CT.CuppericCopper MIN_CU_TO_RUN = new CT.CuppericCopper(0.03, CT.SpeciesSubunit.Ppm);
        /// <summary>
        /// Each level, once exceeded, shifts the driving force: ammonia adds 2, copper adds five
        /// times its ppm, and zinc subtracts 0.3.
        /// </summary>
        private const double NH3_HIGH_PPM = 0.5;
        private const double CU_HIGH_PPM = 0.05;
        private const double ZN_HIGH_PPM = 0.5;

        /// <summary>
        /// Applied to ScaledResultValue in every scoring path: below 2/3 is red, below 1 is yellow,
        /// and otherwise green.
        /// </summary>
        private const double LOW_THRESHOLD = 1.0;
        private const double VERY_LOW_THRESHOLD = (2.0 / 3.0);

        /// <summary>
        /// The limit is zero, so any positive BBT reading makes the metric gray.
        /// </summary>
        private readonly CT.BBT MAX_BBT = CT.BBT.Zero;

        /// <summary>
        /// A rate above 0.5 is reported with a "greater than" message instead of its number.
        /// </summary>
        private const double MAX_REPORTED_CORROSION = 0.5;


        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            return (cwoData.HasCopperOrOtherCopperAlloys || cwoData.HasAdmiraltyBrass || (towerWater.Conventional.Cu > MIN_CU_TO_RUN));
        }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            StringBuilder sb = new StringBuilder();
            // Starts at zero; the 0.75 added at the division keeps the divisor positive even when
            // only the zinc credit applies, since 0 − 0.3 + 0.75 = 0.45.
            double corrDriivingForce = 0.0;

            // ResultValue stays NaN on the BBT return and is set to the azole sum on every other
            // path.
            PerformanceMetricResult ret = new PerformanceMetricResult(MetricCategory.Corrosion, Names.YellowMetalCorrosion,
                  MetricModelID.YellowMetalCorrosion, double.NaN);

            if (towerWater.Nonconventional.BBT > MAX_BBT)
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = Bratero.Modeling.UnitOperation.Properties.Resources.PM_YellowMetalBBT;
                return ret;
            }

            CT.Benzotriazole bzt = towerWater.Nonconventional.BZT;
            CT.Tolyltriazole tt  = towerWater.Nonconventional.TT;
            CT.Benzimidazole bmdz = towerWater.Nonconventional.BMDZ;

            // Total azole in ppm, used as ResultValue and as the numerator of the first scaled
            // values.
            double azoleResidual = bzt[CT.SpeciesSubunit.Ppm] + tt[CT.SpeciesSubunit.Ppm] + bmdz[CT.SpeciesSubunit.Ppm];

            // With no yellow metal flagged, CanRun passes only on copper above 0.03 ppm, so after
            // CanRun the divisor is positive. Example: 0.4 ppm azole over 5 × 0.1 gives 0.8, which
            // is yellow.
            if (cwoData.HasCopperOrOtherCopperAlloys == false && cwoData.HasAdmiraltyBrass == false)
            {
                ret.ResultValue = azoleResidual;
                ret.ScaledResultValue = (azoleResidual / (5.0 * towerWater.Conventional.Cu[CT.SpeciesSubunit.Ppm]));

                sb.AppendFormat(ci, RS.PM_YellowMetal_HighCu);
                if (ret.ScaledResultValue < VERY_LOW_THRESHOLD)
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetal_AzoleVeryLow);
                    ret.ResultColor = MetricColor.Red;
                }
                else if (ret.ScaledResultValue < LOW_THRESHOLD)
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalAzoleLow);
                    ret.ResultColor = MetricColor.Yellow;
                }
                else
                {
                    ret.ResultColor = MetricColor.Green;
                }
                ret.Recommendation = sb.ToString();
                return ret;

            }

            if (towerWater.Conventional.NH3[CT.SpeciesSubunit.Ppm] > NH3_HIGH_PPM)
            {
                corrDriivingForce += 2;
                sb.AppendFormat(ci, RS.PM_YellowMetal_HighNH3);
            }

            double cuScaleFactor = 0.0;
            // cuScaleFactor is kept because it is also subtracted from the effective azole dose
            // further down; it stays zero when copper is at or below 0.05.
            if (towerWater.Conventional.Cu[CT.SpeciesSubunit.Ppm] > CU_HIGH_PPM)
            {
                cuScaleFactor = 5 * towerWater.Conventional.Cu[CT.SpeciesSubunit.Ppm];
                corrDriivingForce += cuScaleFactor;
                sb.AppendFormat(ci, RS.PM_YellowMetal_HighCu);
            }
            
            // Zn is an inhibitor, subtract the effect
            if (towerWater.Conventional.Zn[CT.SpeciesSubunit.Ppm] > ZN_HIGH_PPM)
            {
                corrDriivingForce -= 0.3;
                sb.AppendFormat(ci, RS.PM_YellowMetal_HighZn);
            }

            ret.ResultValue = azoleResidual;
            // Example: NH3 1.0 and Cu 0.1 give a force of 2.5 and a divisor of 3.25. An azole sum
            // of 3.0 then yields about 0.92, which is yellow with an early return.
            ret.ScaledResultValue = (azoleResidual / (corrDriivingForce + 0.75));

            // Too little azole for the driving force ends here, without any corrosion-rate
            // calculation.
            if (ret.ScaledResultValue < LOW_THRESHOLD)
            {
                if (ret.ScaledResultValue < VERY_LOW_THRESHOLD)
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetal_AzoleVeryLow);
                    ret.ResultColor = MetricColor.Red;
                }
                else
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalAzoleLow);
                    ret.ResultColor = MetricColor.Yellow;
                }
                ret.Recommendation = sb.ToString();
                return ret;
            }

            // BZT wins only when strictly above both others; otherwise TT wins when strictly above
            // BMDZ, and ties fall through to BMDZ. Each branch weights the azoles its own way and
            // subtracts cuScaleFactor.
            AzoleType azoleType = AzoleType.None;
            double azoleType_ppm_v_2 = 0;
            if (bzt[CT.SpeciesSubunit.Ppm] > tt[CT.SpeciesSubunit.Ppm] && bzt[CT.SpeciesSubunit.Ppm] > bmdz[CT.SpeciesSubunit.Ppm])
            {
                azoleType = AzoleType.BZT;
                azoleType_ppm_v_2 =  bzt[CT.SpeciesSubunit.Ppm] + 2.0 * tt[CT.SpeciesSubunit.Ppm] * bmdz[CT.SpeciesSubunit.Ppm] - cuScaleFactor; 
            }else if(tt[CT.SpeciesSubunit.Ppm] > bmdz[CT.SpeciesSubunit.Ppm]){
                azoleType = AzoleType.TT;
                azoleType_ppm_v_2 =  tt[CT.SpeciesSubunit.Ppm] + bmdz[CT.SpeciesSubunit.Ppm] + 0.5 * bzt[CT.SpeciesSubunit.Ppm] - cuScaleFactor; 
            }else{
                azoleType = AzoleType.BMDZ;
                azoleType_ppm_v_2 =  bmdz[CT.SpeciesSubunit.Ppm] + tt[CT.SpeciesSubunit.Ppm] + 0.5 * bzt[CT.SpeciesSubunit.Ppm] - cuScaleFactor; 
            }
            
            #region Compute the corrosion in mpy
            // The final score is this value divided by the worse rate: 0.2 mpy gives 1.0 (green),
            // 0.25 gives 0.8 (yellow) and 0.4 gives 0.5 (red).
            double azoleThesh = 0.2;
            double copperCorr = 0;
            double brassCorr = 0;

            if (cwoData.HasCopperOrOtherCopperAlloys)
            {
                // The selection above always sets one of the three real types, so the default case
                // is reached only if that selection changes.
                switch (azoleType)
                {
                    case AzoleType.BZT:
                        copperCorr = CalcCopperBZTCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2, tt);
                        break;
                    case AzoleType.TT:
                        copperCorr = CalcCopperTTCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2);
                        break;
                    case AzoleType.BMDZ:
                        copperCorr = CalcCopperBMDZCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2);
                        break;
                    default:
                        throw new Exception(String.Format(ci, RS.InvalidAzoleYellowMetal));
                }
                if (copperCorr > MAX_REPORTED_CORROSION)
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalCuCorrGreater);
                }
                else
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalCuCorrosion, copperCorr);
                }
            }

            if (cwoData.HasAdmiraltyBrass)
            {
                
                switch (azoleType)
                {
                    case AzoleType.BZT:
                        brassCorr = CalcBrassBZTCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2, tt);
                        break;
                    case AzoleType.TT:
                        brassCorr = CalcBrassTTCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2);
                        break;
                    case AzoleType.BMDZ:
                        brassCorr = CalcBrassBMDZCorrosionRate(towerWater.pH, cwoData.EffectiveFRC, azoleType_ppm_v_2);
                        break;
                    default:
                        throw new Exception(String.Format(ci, RS.InvalidAzoleYellowMetal));
                }
                if (brassCorr > MAX_REPORTED_CORROSION)
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalBrassCorrGreater);
                }
                else
                {
                    sb.AppendFormat(ci, RS.PM_YellowMetalBrassCorrosion, brassCorr);
                }
            }
            #endregion


            // An unflagged metal keeps a rate of 0, so the max picks the flagged metal. Each
            // computed rate has a floor of 0.1, so the divisor is at least 0.1 and the score is at
            // most 2.0.
            ret.ScaledResultValue =  azoleThesh / Math.Max(copperCorr, brassCorr);

            if(ret.ScaledResultValue < VERY_LOW_THRESHOLD)
            {
                sb.AppendFormat(ci, RS.PM_YellowMetalCorrVeryHigh);
                ret.ResultColor = MetricColor.Red;
            }else if(ret.ScaledResultValue < LOW_THRESHOLD)
            {
                sb.AppendFormat(ci, RS.PM_YellowMetalCorrHigh);
                ret.ResultColor = MetricColor.Yellow;
            }
            else 
            {
                sb.AppendFormat(ci, RS.PM_YellowMetalOK);
                ret.ResultColor = MetricColor.Green;
            }

            ret.Recommendation = sb.ToString();

            return ret;
        }
        
        
        #region YM Corrosion Calculations
        /// <summary>
        /// None serves only as the starting value before the dominant azole is chosen.
        /// </summary>
        private enum AzoleType
        {
            None,
            BZT,
            TT,
            BMDZ
        }

        /// <summary>
        /// For BZT, copper adds twice the TT residual to the effective dose, while brass adds it
        /// once.
        /// </summary>
        private double CalcCopperBZTCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual, CT.Tolyltriazole tt)
        {
            azoleResidual += 2.0 * tt[CT.SpeciesSubunit.Ppm];
            double A = 2.3313947;
            double B = 2.9602128;
            double C = -0.575473;
            double D = -0.669347;
            double E = 1.7;
            double F = 7.6;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }

        private double CalcBrassBZTCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual, CT.Tolyltriazole tt)
        {
            azoleResidual += 1.0 * tt[CT.SpeciesSubunit.Ppm];
            double A = 13.329793;
            double B = 1.8988598;
            double C = -1.915031;
            double D = -0.520691;
            double E = 1.7;
            double F = 7.6;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }

        private double CalcCopperTTCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual)
        {
            double A = 6.7421851;
            double B = 2.2202686;
            double C = -1.080699;
            double D = -1.32897;
            double E = 1.6;
            double F = 7.6;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }

        private double CalcBrassTTCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual)
        {
            double A = 9.251135;
            double B = 0.9242659;
            double C = -1.353949;
            double D = -0.65;
            double E = 1.7;
            double F = 7.6;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }
        private double CalcCopperBMDZCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual)
        {
            double A = 18.083535;
            double B = 2.5285349;
            double C = -2.427018;
            double D = -1.383607;
            double E = 1.3;
            double F = 8.0;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }
        private double CalcBrassBMDZCorrosionRate(double pH, CT.Chlorine frc, double azoleResidual)
        {
            double A = 10.5;
            double B = 1.7443337;
            double C = -1.44932;
            double D = -1.393866;
            double E = 1.8;
            double F = 8.2;
            return CalcCorrosionRate(A, B, C, D, E, F, frc, azoleResidual, pH);
        }

        /// <summary>
        /// Rate = max(0.45·exp(A + B·E·FRC[ppb] + C·min(pH, F) + D·azole), 0.1). Every coefficient
        /// set has B &gt; 0, C &lt; 0 and D &lt; 0, so chlorine raises the rate, while pH up to F
        /// and more azole lower it. pH above F has no further effect.
        /// </summary>
        private double CalcCorrosionRate(double A, double B, double C, double D, double E, double F, CT.Chlorine frc, double azoleResidual, double pH)
        {
            return Math.Max(0.45 * Math.Exp(A + B * E * frc[CT.SpeciesSubunit.Ppb] + C * Math.Min(pH, F) + D * azoleResidual), 0.1);
        }
        #endregion

    }
}
