/*
 * Predicts a general corrosion rate for mild steel in tower water that contains HPMA. The rate is
 * e raised to a quadratic regression in calcium, chloride plus sulfate, silica, HPMA, total azole,
 * zinc, pH and an adjusted temperature. CanRun admits the metric only when mild steel is present
 * and HPMA is above zero. Solve checks inputs against fixed ranges in a set order: some
 * out-of-range values end the run with a gray or red result and one message, while others are
 * clamped to the range edge and a warning is appended to a shared StringBuilder. The prediction is
 * then compared with the acceptable mild-steel rate from CWOData to choose green, yellow or red.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Res = Bratero.Modeling.UnitOperation.Properties.Resources;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{

    public class GeneralCorrosionNonP : PerformanceMetric
    {
        #region constants

        /// <summary>
        /// Range limits for the regression inputs; Solve reads each species bound in ppm and the
        /// temperature bounds in Celsius.
        /// </summary>
        private readonly Calcium CA_MIN = new Calcium(5, SpeciesSubunit.Ppm);
        private readonly Calcium CA_MAX = new Calcium(800, SpeciesSubunit.Ppm);
        private readonly Silica SIO2_MAX = new Silica(40, SpeciesSubunit.Ppm);
        private readonly HPMA HPMA_MIN = new HPMA(10, SpeciesSubunit.Ppm);
        private readonly HPMA HPMA_MAX = new HPMA(25, SpeciesSubunit.Ppm);
        private readonly Zinc ZN_MIN = new Zinc(0.5, SpeciesSubunit.Ppm);
        private readonly Zinc ZN_MAX = new Zinc(1.4, SpeciesSubunit.Ppm);
        private readonly Temperature TEMP_MIN = new Temperature(30, Temperature.Subunit.Celsius);
        private readonly Temperature TEMP_MAX = new Temperature(60, Temperature.Subunit.Celsius);
        /// <summary>
        /// Limit for chloride plus sulfate, compared against their summed mg/L values; a sum above
        /// it stops the run with a gray result.
        /// </summary>
        private const double CLSO4_MAX = 2500;
        private const double PH_MIN = 7.8;
        private const double PH_MAX = 9;
        private const double AZOLE_MAX = 1;
        /// <summary>
        /// Margin in mm/year added to the acceptable mild-steel rate to form the red threshold;
        /// with a 0.1 mm/year goal, red starts above 2.1.
        /// </summary>
        private const double VERY_HIGH_CORROSION = 2;
        #endregion
        public override int SortOrder { get { return 1400; } }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Both conditions must hold, and HPMA must be strictly above zero; Solve still stops
            // with a red result when HPMA is below 10 ppm.
            return cwoData.HasMildSteel && towerWater.Nonconventional.HPMA > HPMA.Zero;
        }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            var sb = new StringBuilder();
            // The result value starts at 0.0, and the early returns below leave it there, setting
            // only the color and the message.
            var metricResult = new PerformanceMetricResult(MetricCategory.Corrosion, Names.GeneralCorrosionNonP, MetricModelID.GeneralCorrosionNonP, 0.0);
            // Unit labels for the preferred unit system are spliced into the resource templates
            // through FormatResource before the culture-specific formatting is applied.
            string uCa = DisplayUnits[preferredUnit]["Ca"];
            string uSiO2 = DisplayUnits[preferredUnit]["SiO2"];
            string uHPMA = DisplayUnits[preferredUnit]["HPMA"];
            string uZn = DisplayUnits[preferredUnit]["Zn"];
            string uT = DisplayUnits[preferredUnit]["Temperature"];

            // This sum is used unclamped, both for the range check and as the clso4 term of the
            // regression.
            var clso4 = towerWater.Conventional.Cl[SpeciesSubunit.MilligramPerLiter] + towerWater.Conventional.SO4[SpeciesSubunit.MilligramPerLiter];
            // Both sides are rounded before comparing, so a reading that exceeds a limit only
            // below the rounding precision does not trigger the check.
            if (RoundConcentration(clso4) > RoundConcentration(CLSO4_MAX))
            {
                metricResult.ResultColor = MetricColor.Gray;
                metricResult.Recommendation = String.Format(ci, Res.PM_GeneralNonP_ErrorInvalidClSO4, clso4, CLSO4_MAX);
                return metricResult;
            }
            // pH outside 7.8 to 9 after rounding ends the run gray; the raw, unrounded pH is what
            // later enters the regression.
            if (RoundpH(towerWater.pH) < RoundpH(PH_MIN))
            {
                metricResult.ResultColor = MetricColor.Gray;
                metricResult.Recommendation = String.Format(ci, Res.PM_GeneralNonP_ErrorLowpH, towerWater.pH, PH_MIN);
                return metricResult;
            }
            if (RoundpH(towerWater.pH) > RoundpH(PH_MAX))
            {
                metricResult.ResultColor = MetricColor.Gray;
                metricResult.Recommendation = String.Format(ci, Res.PM_GeneralNonP_ErrorHighpH, towerWater.pH, PH_MAX);
                return metricResult;
            }
            // Calcium below 5 ppm ends the run gray; there is no clamping at the low end.
            if (RoundConcentration(towerWater.Conventional.Ca[SpeciesSubunit.Ppm]) < RoundConcentration(CA_MIN[SpeciesSubunit.Ppm]))
            {
                metricResult.ResultColor = MetricColor.Gray;
                metricResult.Recommendation = String.Format(ci, Res.PM_GeneralNonP_ErrorHighpH, towerWater.pH, PH_MIN);
                return metricResult;
            }
            // Calcium above 800 ppm is clamped to 800 for the regression, while the appended
            // warning still shows the measured value.
            double Ca = towerWater.Conventional.Ca[SpeciesSubunit.Ppm];
            if (RoundConcentration(towerWater.Conventional.Ca[SpeciesSubunit.Ppm]) > RoundConcentration(CA_MAX[SpeciesSubunit.Ppm]))
            {
                sb.AppendFormat(ci, FormatResource(Res.PM_GeneralNonP_WarnHighCa, uCa, uCa), towerWater.Conventional.Ca, CA_MAX);
                Ca = CA_MAX[SpeciesSubunit.Ppm];
            }
            // Silica has only an upper bound: above 40 ppm it is clamped to 40 with a warning, and
            // any lower value passes through.
            double SiO2 = towerWater.Conventional.SiO2[SpeciesSubunit.Ppm];
            if (RoundConcentration(towerWater.Conventional.SiO2[SpeciesSubunit.Ppm]) > RoundConcentration(SIO2_MAX[SpeciesSubunit.Ppm]))
            {
                sb.AppendFormat(ci, FormatResource(Res.PM_GeneralNonP_WarnHighSiO2, uSiO2, uSiO2), towerWater.Conventional.SiO2, SIO2_MAX);
                SiO2 = SIO2_MAX[SpeciesSubunit.Ppm];
            }
            // HPMA below 10 ppm ends the run red rather than gray, with no clamp.
            if (RoundConcentration(towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm]) < RoundConcentration(HPMA_MIN[SpeciesSubunit.Ppm]))
            {
                metricResult.ResultColor = MetricColor.Red;
                metricResult.Recommendation = String.Format(ci, FormatResource(Res.PM_GeneralNonP_ErrorLowHPMA, uHPMA, uHPMA), towerWater.Nonconventional.HPMA, HPMA_MIN);
                return metricResult;
            }
            // HPMA above 25 ppm is clamped to 25 for the regression, and a warning is appended.
            double hpma = towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm];
            if (RoundConcentration(towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm]) > RoundConcentration(HPMA_MAX[SpeciesSubunit.Ppm]))
            {
                sb.AppendFormat(ci, FormatResource(Res.PM_GeneralNonP_WarnHightHPMA, uHPMA, uHPMA), towerWater.Nonconventional.HPMA, HPMA_MAX);
                hpma = HPMA_MAX[SpeciesSubunit.Ppm];
            }
            // Zinc at or below 0.5 ppm ends the run red, so exactly 0.5 ppm is rejected.
            if (RoundConcentration(towerWater.Conventional.Zn[SpeciesSubunit.Ppm]) <= ZN_MIN[SpeciesSubunit.Ppm])
            {
                metricResult.ResultColor = MetricColor.Red;
                metricResult.Recommendation = String.Format(ci, FormatResource(Res.PM_GeneralNonP_ErrorLowZn, uZn, uZn), towerWater.Conventional.Zn, ZN_MIN);
                return metricResult;
            }
            // Zinc above 1.4 ppm is clamped to 1.4 for the regression, and a warning is appended.
            double Zn = towerWater.Conventional.Zn[SpeciesSubunit.Ppm];
            if (RoundConcentration(Zn) > RoundConcentration(ZN_MAX[SpeciesSubunit.Ppm]))
            {
                sb.AppendFormat(ci, FormatResource(Res.PM_GeneralNonP_WarnHighZn, uZn, uZn), towerWater.Conventional.Zn, ZN_MAX);
                Zn = ZN_MAX[SpeciesSubunit.Ppm];
            }
            // The temperature comes from CWOData, not from the stream; below 30 °C it is raised to
            // 30 with a warning, so the high check that follows never trips on a clamped value.
            double T = cwoData.CorrosionTemperature[Velrirel.Numerics.SI.Temperature.Subunit.Celsius];
            if (RoundTemperature(T) < RoundTemperature(TEMP_MIN[Velrirel.Numerics.SI.Temperature.Subunit.Celsius]))
            {
                sb.AppendFormat(ci, FormatResource(Res.PM_GeneralNonP_WarnLowCorrosionTemp, uT, uT), cwoData.CorrosionTemperature, TEMP_MIN);
                T = TEMP_MIN[Velrirel.Numerics.SI.Temperature.Subunit.Celsius];
            }
            // Above 60 °C the run ends gray instead of being clamped.
            if (RoundTemperature(T) > RoundTemperature(TEMP_MAX[Velrirel.Numerics.SI.Temperature.Subunit.Celsius]))
            {
                metricResult.ResultColor = MetricColor.Gray;
                metricResult.Recommendation = String.Format(ci, FormatResource(Res.PM_GeneralNonP_ErrorHighCorrosionTemp, uT, uT), cwoData.CorrosionTemperature, TEMP_MAX);
                return metricResult;
            }
            // Halves the distance above 30 °C before the regression: 60 °C becomes 45, 40 °C
            // becomes 35, and 30 °C stays 30.
            T = 0.5 * (T - 30) + 30;
            // Total azole is the sum of BZT, TT and BMDZ in ppm; it is capped at 1 with a warning,
            // and this comparison uses no rounding.
            double T_Az = towerWater.Nonconventional.BZT[SpeciesSubunit.Ppm] + towerWater.Nonconventional.TT[SpeciesSubunit.Ppm] + towerWater.Nonconventional.BMDZ[SpeciesSubunit.Ppm];
            if (T_Az > AZOLE_MAX)
            {
                sb.AppendFormat(ci, Res.PM_GeneralNonP_WarnHighAzole, T_Az, AZOLE_MAX);
                T_Az = AZOLE_MAX;
            }
            // The exponent is a second-order polynomial with linear, pairwise-product and squared
            // terms of the clamped inputs, plus the raw pH and the unclamped Cl+SO4 sum; the
            // result is compared below against thresholds in mm/year.
            double FinalResult = Math.Exp(6.8301501753802
                    + .00104321200778466 * Ca
                    + .000543927654445506 * clso4
                    - .110490569746432 * SiO2
                    + .0527654302047419 * hpma
                    + 9.49741739279932 * T_Az
                    - 4.53740246056618 * Zn
                    - 1.04596931072408 * towerWater.pH
                    + .0197017166312278 * T
                    + -.00000780365906598680 * clso4 * SiO2
                    + -.000127479769256276 * Ca * hpma
                    + .00267833645388843 * SiO2 * hpma
                    + -.00504376591771002 * Math.Pow(hpma, 2)
                    + .000146050417793415 * Ca * T_Az
                    + -.0309679934205431 * hpma * T_Az
                    + -.474276012154633 * Math.Pow(T_Az, 2)
                    + -.000414761797911237 * Ca * Zn
                    + -.00614622498145118 * SiO2 * Zn
                    + -.0307478964096323 * hpma * Zn
                    + .130967166178837 * T_Az * Zn
                    + .416986613936056 * Math.Pow(Zn, 2)
                    + -.000178935683354681 * Ca * towerWater.pH
                    + .0109821208443484 * SiO2 * towerWater.pH
                    + -1.14827695071835 * T_Az * towerWater.pH
                    + .388291682821455 * Zn * towerWater.pH
                    + .0000667602334511392 * Ca * T
                    + .00000465252287519000 * clso4 * T
                    + -.000702400307683342 * SiO2 * T
                    + .00260065859508874 * hpma * T
                    + .0137723381397844 * Zn * T
                    + .0127810156193688 * towerWater.pH * T
                    + -0.00141369235855227 * Math.Pow(T, 2));
            // Red threshold example: a goal of 0.2 mm/year gives 2.2, so predictions above 2.2 are
            // red, above 0.2 up to 2.2 are yellow, and all others are green.
            double highCorrosionRisk = VERY_HIGH_CORROSION + cwoData.MildSteelAcceptableCorrosionRate[Velrirel.Numerics.SI.Velocity.Subunit.millimeter_per_year];
            double corrosionRateGoal = cwoData.MildSteelAcceptableCorrosionRate[Velrirel.Numerics.SI.Velocity.Subunit.millimeter_per_year];
            if (FinalResult > highCorrosionRisk)
            {
                sb.AppendFormat(ci, Res.PM_GeneralNonP_HighCorrosionRisk, FinalResult);
                metricResult.ResultColor = MetricColor.Red;
                metricResult.ResultValue = FinalResult;
                // Every branch sets the scaled value to prediction divided by goal, so 0.3 against
                // a 0.2 goal gives 1.5, and any value above 1 means the goal is exceeded.
                metricResult.ScaledResultValue = FinalResult / corrosionRateGoal;
            }
            else if (FinalResult > corrosionRateGoal)
            {
                sb.AppendFormat(ci, Res.PM_GeneralNonP_ModerateCorrosionRisk, FinalResult);
                metricResult.ResultColor = MetricColor.Yellow;
                metricResult.ResultValue = FinalResult;
                metricResult.ScaledResultValue = FinalResult / corrosionRateGoal;
            }
            else
            {
                sb.AppendFormat(ci, Res.PM_GeneralNonP_LowCorrosionRisk, FinalResult);
                metricResult.ResultColor = MetricColor.Green;
                metricResult.ResultValue = FinalResult;
                metricResult.ScaledResultValue = FinalResult / corrosionRateGoal;
            }
            // The recommendation holds every clamp warning, in check order, followed by the risk
            // message.
            metricResult.Recommendation = sb.ToString();
            return metricResult;
        }
    }
}
