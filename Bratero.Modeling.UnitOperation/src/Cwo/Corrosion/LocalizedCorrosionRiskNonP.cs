/*
 * Scores localized corrosion risk on mild steel in HPMA-treated tower water with a fitted formula
 * over calcium, an anion-driven potential, silica, zinc and pH. Solve first rejects out-of-range
 * chloride plus sulfate, pH, calcium or temperature with a gray result. Too little HPMA gives a
 * red result instead. Calcium, silica, HPMA or zinc above their limits are clamped, with warnings
 * appended to one StringBuilder. It then evaluates the formula and sets the color from two
 * thresholds, so any warnings come before the risk text. An early return drops the collected
 * warnings and sets only its own message.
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
    public class LocalizedCorrosionRiskNonP : PerformanceMetric
    {
        public override int SortOrder { get { return 1500; } }

        /// <summary>
        /// Limit on chloride plus sulfate, both in ppm as CaCO3; above it the metric ends gray with
        /// no score.
        /// </summary>
        const double CLSO4_MAX = 2500.0;

        /// <summary>
        /// pH window the model accepts; a pH outside it ends gray, and a pH inside it enters the
        /// formula unclamped.
        /// </summary>
        const double MIN_PH = 7.8;
        const double MAX_PH = 9.0;

        /// <summary>
        /// Cutoffs on the raw model value: below 11.7 is red, from 11.7 up to below 12.7 is yellow,
        /// and 12.7 or more is green.
        /// </summary>
        const double LOW_THRESHOLD = 12.7;
        const double VERY_LOW_THRESHOLD = 11.7;

        /// <summary>
        /// Calcium below the minimum ends the metric gray; calcium above the maximum is clamped to
        /// 800 and the run continues with a warning.
        /// </summary>
        private readonly CT.Calcium MIN_CA = new CT.Calcium(5.0, CT.SpeciesSubunit.PpmAsCaCO3);
        private readonly CT.Calcium MAX_CA = new CT.Calcium(800.0, CT.SpeciesSubunit.PpmAsCaCO3);

        /// <summary>
        /// Silica, zinc and HPMA above these limits are clamped with a warning rather than
        /// rejected.
        /// </summary>
        private readonly CT.Silica MAX_SIO2 = new CT.Silica(30.0, CT.SpeciesSubunit.Ppm);

        /// <summary>
        /// HPMA below this minimum ends the metric red, not gray.
        /// </summary>
        private readonly CT.HPMA MIN_HPMA = new CT.HPMA(10.0, CT.SpeciesSubunit.Ppm);
        private readonly CT.HPMA MAX_HPMA = new CT.HPMA(25, CT.SpeciesSubunit.Ppm);

        private readonly CT.Zinc MAX_ZN = new CT.Zinc(2.5, CT.SpeciesSubunit.Ppm);

        /// <summary>
        /// A temperature below 30 °C is raised to 30 with a warning; one above 60 °C ends the
        /// metric gray.
        /// </summary>
        private readonly Temperature MIN_TEMP = new Temperature(30.0, Temperature.Subunit.Celsius);
        private readonly Temperature MAX_TEMP = new Temperature(60.0, Temperature.Subunit.Celsius);

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Needs mild steel and a positive HPMA residual; a residual between zero and 10 ppm
            // still passes here but is stopped red in Solve.
            return cwoData.HasMildSteel && towerWater.Nonconventional.HPMA > CT.HPMA.Zero;
        }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            StringBuilder sb = new StringBuilder();

            // Starts with value 0.0, and every early return leaves it there and sets only the
            // color and message.
            PerformanceMetricResult ret = new PerformanceMetricResult(MetricCategory.Corrosion, Names.LocalizedCorrosionRiskNonP,
                MetricModelID.LocalizedCorrosionRiskNonP, 0.0);

            // Sums chloride and sulfate, and alPotential below subtracts (Ca + Mg − M alkalinity),
            // floored at zero. For example, 500 − (300 + 100 − 150) = 250. Both use raw calcium
            // from before any clamping.
            double clSO4 = towerWater.Conventional.Cl[CT.SpeciesSubunit.PpmAsCaCO3] + towerWater.Conventional.SO4[CT.SpeciesSubunit.PpmAsCaCO3];
            // Bicarbonate cancels with MA as both are alkalinity.
            double alPotential = Math.Max(0.0, clSO4 - (towerWater.Conventional.Ca[CT.SpeciesSubunit.PpmAsCaCO3] +
                towerWater.Conventional.Mg[CT.SpeciesSubunit.PpmAsCaCO3] - towerWater.Calculated.MAlkalinity[CT.SpeciesSubunit.PpmAsCaCO3]));

            // Both sides go through the same rounding, so the test compares rounded values rather
            // than raw doubles.
            if (RoundConcentration(clSO4) > RoundConcentration(CLSO4_MAX))
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = string.Format(ci, RS.PM_LCRP_ErrorInvalidClSO4, clSO4, CLSO4_MAX);
                return ret;
            }

            if (RoundpH(towerWater.pH) < RoundpH(MIN_PH))
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = string.Format(ci, RS.PM_LCRP_ErrorLowPH, towerWater.pH, MIN_PH);
                return ret;
            }

            if (RoundpH(towerWater.pH) > RoundpH(MAX_PH))
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = string.Format(ci, RS.PM_LCRP_ErrorHighPH, towerWater.pH, MAX_PH);
                return ret;
            }

            // A local copy that may be swapped for MAX_CA, while the warning still quotes the
            // measured value from towerWater.
            CT.Calcium ca = towerWater.Conventional.Ca;

            // The resource text is first filled with the preferred display unit for Ca, then
            // formatted with the measured value and the limit.
            if (RoundConcentration(ca[CT.SpeciesSubunit.PpmAsCaCO3]) < RoundConcentration(MIN_CA[CT.SpeciesSubunit.PpmAsCaCO3]))
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = string.Format(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_ErrorLowCa, 
                    DisplayUnits[preferredUnit]["Ca"], DisplayUnits[preferredUnit]["Ca"]), ca, MIN_CA);
                return ret;
            }

            if (RoundConcentration(ca[CT.SpeciesSubunit.PpmAsCaCO3]) > RoundConcentration(MAX_CA[CT.SpeciesSubunit.PpmAsCaCO3]))
            {
                // Calcium above 800 enters both calcium terms of the formula as 800; alPotential
                // keeps its raw-calcium value.
                ca = MAX_CA;
                sb.AppendFormat(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_WarnHighCa, DisplayUnits[preferredUnit]["Ca"],DisplayUnits[preferredUnit]["Ca"]), 
                    towerWater.Conventional.Ca, MAX_CA);
            }

            CT.Silica sio2 = towerWater.Conventional.SiO2;

            if (RoundConcentration(sio2[CT.SpeciesSubunit.Ppm]) > RoundConcentration(MAX_SIO2[CT.SpeciesSubunit.Ppm]))
            {
                sio2 = MAX_SIO2;
                sb.AppendFormat(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_WarnHighSIO2, 
                    DisplayUnits[preferredUnit]["SiO2"],DisplayUnits[preferredUnit]["SiO2"]), towerWater.Conventional.SiO2, MAX_SIO2);
            }

            CT.HPMA hpma = towerWater.Nonconventional.HPMA;

            // A low HPMA returns at once with red and no score, so no warnings gathered so far
            // reach the recommendation.
            if (RoundConcentration(hpma[CT.SpeciesSubunit.Ppm]) < RoundConcentration(MIN_HPMA[CT.SpeciesSubunit.Ppm]))
            {
                ret.ResultColor = MetricColor.Red;
                ret.Recommendation = string.Format(ci, RS.PM_LCRP_ErrorLowHPMA, hpma, MAX_HPMA);
                return ret;
            }

            if (RoundConcentration(hpma[CT.SpeciesSubunit.Ppm]) > RoundConcentration(MAX_HPMA[CT.SpeciesSubunit.Ppm]))
            {
                hpma = MAX_HPMA;
                sb.AppendFormat(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_WarnHighHPMA, 
                    DisplayUnits[preferredUnit]["HPMA"],DisplayUnits[preferredUnit]["HPMA"]), towerWater.Nonconventional.HPMA, MAX_HPMA);
            }

            CT.Zinc zn = towerWater.Conventional.Zn;

            if (RoundConcentration(zn[CT.SpeciesSubunit.Ppm]) > RoundConcentration(MAX_ZN[CT.SpeciesSubunit.Ppm]))
            {
                zn = MAX_ZN;
                sb.AppendFormat(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_WarnHighZn, 
                    DisplayUnits[preferredUnit]["Zn"],DisplayUnits[preferredUnit]["Zn"]), towerWater.Conventional.Zn, MAX_ZN);
            }

            Temperature corrosionTemp = cwoData.CorrosionTemperature;

            // The raised value is what the MAX_TEMP check below compares.
            if (corrosionTemp < MIN_TEMP)
            {
                sb.AppendFormat(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_WarnLowCorrosionTemp, DisplayUnits[preferredUnit]["Temperature"],
                    DisplayUnits[preferredUnit]["Temperature"]), corrosionTemp, MIN_TEMP);
                corrosionTemp = MIN_TEMP;
            }

            if (corrosionTemp > MAX_TEMP)
            {
                ret.ResultColor = MetricColor.Gray;
                ret.Recommendation = string.Format(ci, PerformanceMetric.FormatResource(RS.PM_LCRP_ErrorHighCorrosionTemp, DisplayUnits[preferredUnit]["Temperature"],
                    DisplayUnits[preferredUnit]["Temperature"]), corrosionTemp, MAX_TEMP);
                return ret;
            }

            // A constant plus linear terms, plus three interaction terms: Ca×Zn, alPotential×pH
            // and SiO2×pH. Calcium, silica and zinc are the clamped values, while pH and
            // alPotential are raw.
            double crr = 
                -48.0206539853787 +
                0.00570495377181028 * ca[CT.SpeciesSubunit.PpmAsCaCO3] +
                -0.0334563567500717 * alPotential +
                1.66606731002793 * sio2[CT.SpeciesSubunit.Ppm] +
                2.95043073939696 * zn[CT.SpeciesSubunit.Ppm] +
                6.59777222366457 * towerWater.pH +
                ca[CT.SpeciesSubunit.PpmAsCaCO3] * zn[CT.SpeciesSubunit.Ppm] * -0.00346868170960943 +
                alPotential * towerWater.pH * 0.00389274896913992 +
                sio2[CT.SpeciesSubunit.Ppm] * towerWater.pH * -0.188409230110752;

            // A lower value means higher risk, so the smallest band is red.
            if (crr < VERY_LOW_THRESHOLD)
            {
                sb.AppendFormat(ci, RS.PM_LCRP_HighCorrosionRisk);
                ret.ResultColor = MetricColor.Red;
            }
            else if (crr < LOW_THRESHOLD)
            {
                sb.AppendFormat(ci, RS.PM_LCRP_ModerateCorrosionRisk);
                ret.ResultColor = MetricColor.Yellow;
            }
            else
            {
                sb.AppendFormat(ci, RS.PM_LCRP_LowCorrosionRisk);
                ret.ResultColor = MetricColor.Green;
            }

            ret.ResultValue = crr;
            // Normalized by the green cutoff: a crr of 12.7 gives 1.0, and a crr of 11.7 gives
            // about 0.92.
            ret.ScaledResultValue = crr / LOW_THRESHOLD;
            // Warnings gathered above come first, followed by the risk sentence.
            ret.Recommendation = sb.ToString();

            return ret;
        }
    }
}
