/*
 * Rates mild steel corrosion in mils per year for a tower water treated with HEDP and AMP, and
 * turns that rate into a green, yellow or red result with a recommendation. CanRun decides whether
 * this model applies at all. Solve first rejects any water outside the composition, pH,
 * temperature and dosage ranges, collecting every problem into one message. Otherwise it passes
 * the chemistry to CalculateWQ, which folds calcium, M-alkalinity, chloride and sulfate into one
 * number, and CalculateCorrosionRate combines that number with pH, temperature and the two dosages
 * in a polynomial. The static limits serve both as rejection bounds in Solve and as clamps inside
 * CalculateWQ.
 */
namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Velrirel.Core;
    using Velrirel.Numerics.SI;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Names = Bratero.Modeling.UnitOperation.Cwo.Names;

    /// <summary>
    /// Declares no instance fields; every limit below is a static read-only value or a constant.
    /// </summary>
    public class MildSteelCorrosionpHreeguard : PerformanceMetric
    {
        // Composition constraints
        private static readonly Calcium CA_MIN = new Calcium(62.5, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// Both calcium bounds are compared against the water's calcium after it is rounded to
        /// CaSignificantFigures, so a value that rounds onto 62.5 or 500 passes.
        /// </summary>
        private static readonly Calcium CA_MAX = new Calcium(500, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// Only MALK_MIN rejects a water in Solve; MALK_MAX instead caps M-alkalinity inside
        /// CalculateWQ, so higher values run as if they were 328.
        /// </summary>
        private static readonly MAlkalinity MALK_MIN = new MAlkalinity(20.5, SpeciesSubunit.PpmAsCaCO3);
        private static readonly MAlkalinity MALK_MAX = new MAlkalinity(328, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// CL_MIN and SO4_MIN are floors applied in CalculateWQ, while CL_MAX and SO4_MAX reject
        /// the water in Solve; for example, 20 ppm chloride runs as 50 ppm, and 1200 ppm stops the
        /// model.
        /// </summary>
        private static readonly Chloride CL_MIN = new Chloride(50, SpeciesSubunit.Ppm);
        private static readonly Chloride CL_MAX = new Chloride(1000, SpeciesSubunit.Ppm);
        private static readonly Sulfate SO4_MIN = new Sulfate(50, SpeciesSubunit.Ppm);
        private static readonly Sulfate SO4_MAX = new Sulfate(1000, SpeciesSubunit.Ppm);

        /// <summary>
        /// Solve compares the rounded pH against these bounds, rounded the same way, and a pH
        /// outside them stops the model.
        /// </summary>
        private const double PH_MIN = 6.0;
        private const double PH_MAX = 9.0;

        // Recommendation are issued to increase the heat transfer surface pH levels in this range
        private const double PH_TOO_LOW = 7.4;
        /// <summary>
        /// A rounded pH in [7.4, 7.6) turns a green result yellow, and a pH below 7.4 makes the
        /// result red whatever the rate.
        /// </summary>
        private const double PH_LOW = 7.6;

        /// <summary>
        /// Used only by CanRun, which needs both HEDP and AMP strictly above 1 ppm; Solve checks
        /// the narrower AMP_MIN..AMP_MAX and HEDP_MIN..HEDP_MAX ranges later, so 1.2 ppm HEDP
        /// passes CanRun yet Solve refuses it.
        /// </summary>
        private static readonly HEDP HEDP_LIMIT = new HEDP(1.0, SpeciesSubunit.Ppm);
        private static readonly AMP AMP_LIMIT = new AMP(1.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Upper bound only: any corrosion temperature above 80 °F stops the model, and there is no
        /// lower bound.
        /// </summary>
        private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(80, Temperature.Subunit.Fahrenheit);
        private static readonly AMP AMP_MIN = new AMP(0.5, SpeciesSubunit.Ppm);
        private static readonly AMP AMP_MAX = new AMP(15, SpeciesSubunit.Ppm);
        private static readonly HEDP HEDP_MIN = new HEDP(1.5, SpeciesSubunit.Ppm);
        private static readonly HEDP HEDP_MAX = new HEDP(10, SpeciesSubunit.Ppm);
        /// <summary>
        /// A computed rate at or below zero is replaced by 0.1 mpy for scaling and coloring, while
        /// ResultValue keeps the raw rate.
        /// </summary>
        private static readonly Velocity MINIMUM_VALUE = new Velocity(0, Velocity.Subunit.mil_per_year);
        private static readonly Velocity LOW_CORROSION_RATE = new Velocity(0.1, Velocity.Subunit.mil_per_year);
        /// <summary>
        /// Added to the site's acceptable rate to give the red threshold; for example, an
        /// acceptable rate of 3 mpy gives a threshold of 5 mpy.
        /// </summary>
        private static readonly Velocity CORROSION_THRESHOLD_DIFFERENCE = new Velocity(2, Velocity.Subunit.mil_per_year);

        /// <summary>
        /// Unit names per unit system, used for message text and, for Velocity, parsed back into an
        /// enum. The two systems differ only in temperature. A UnitSystem that has no entry here
        /// makes the lookups in Solve throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS =
            new Dictionary<UnitSystem, Dictionary<Type, string>>
            {
                {UnitSystem.US, new Dictionary<Type, string>
                    {
                        {typeof(AMP), SpeciesSubunit.Ppm.ToString()},
                        {typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Chloride), SpeciesSubunit.Ppm.ToString()},
                        {typeof(HEDP), SpeciesSubunit.Ppm.ToString()},
                        {typeof(MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Sulfate), SpeciesSubunit.Ppm.ToString()},
                        {typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString()},
                        {typeof(Velocity), Velocity.Subunit.mil_per_year.ToString()}
                    }
                },
                {UnitSystem.SI, new Dictionary<Type, string>
                    {
                        {typeof(AMP), SpeciesSubunit.Ppm.ToString()},
                        {typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Chloride), SpeciesSubunit.Ppm.ToString()},
                        {typeof(HEDP), SpeciesSubunit.Ppm.ToString()},
                        {typeof(MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Sulfate), SpeciesSubunit.Ppm.ToString()},
                        {typeof(Temperature), Temperature.Subunit.Celsius.ToString()},
                        {typeof(Velocity), Velocity.Subunit.mil_per_year.ToString()}
                    }
                }
            };

        public override int SortOrder
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Calculates the Mild Steel Corrosion performance metric 
        /// for the given water chemistry and CWO data.
        /// </summary>
        /// <param name="ci">The culture-specific information for calculations.</param>
        /// <param name="towerWater">The speciated water chemistry.</param>
        /// <param name="products">A List of <see cref="ProductInfo"/>.</param>
        /// <param name="cwoData">The CWO state data.</param>
        /// <param name="preferredUnit">SI or English Units</param>
        /// <returns>A new instance of <see cref="PerformanceMetricResult"/> class.</returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            // Runs before the rest of Solve reads any field of towerWater.
            this.ValidateInputs(towerWater, products, cwoData);
            
            // Every pH check below uses this rounded pH, but CalculateCorrosionRate receives the
            // unrounded towerWater.pH.
            var pH = RoundpH(towerWater.pH);

            // Create the result
            var result = new PerformanceMetricResult(
                MetricCategory.Corrosion,
                Names.MSCorrosionpHreeguard,
                MetricModelID.MildSteelCorrosionpHreeguard,
                new Velocity(double.NaN, Velocity.Subunit.mil_per_year));

            // Collects every blocking message. All checks run before the length test, so the user
            // sees every problem at once rather than only the first.
            var strUnits = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);

            // Velocity unit conversion 
            string velocity = DISPLAY_UNITS[preferredUnit][typeof(Velocity)];
            // Both entries in DISPLAY_UNITS name mil_per_year, so velocityUnit is mil_per_year for
            // either system; the same string is also inserted into the rate messages.
            Velocity.Subunit velocityUnit = (Velocity.Subunit)Enum.Parse(typeof(Velocity.Subunit), velocity);

            // Conditions that prevent calculating ResultValue:
            if ((towerWater.Nonconventional.tagHSP1 == TagHSP1.Zero) &&
                (towerWater.Nonconventional.HSP1 == HSP1.Zero) &&
                (towerWater.Nonconventional.tagHSP2 == TagHSP2.Zero) &&
                (towerWater.Nonconventional.HSP2 == HSP2.Zero) &&
                (towerWater.Nonconventional.tagHCP == TagHCP.Zero))
            {
                // This message is appended when tagHSP1, HSP1, tagHSP2, HSP2 and tagHCP are all
                // zero, and like any other appended message it prevents the rate from being
                // computed.
                strUnits.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_NoPolymer);
            }

            // Composition checks
            int Sigfig;
            // Rounding happens before the comparison, so if 62.46 rounds to 62.5 at this
            // significant-figure count, it is accepted.
            double caConc = SignificantFiguresExt.RoundSignificantFigures(towerWater.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3], PerformanceMetric.CaSignificantFigures, out Sigfig);
            if (caConc < CA_MIN[SpeciesSubunit.PpmAsCaCO3] || caConc > CA_MAX[SpeciesSubunit.PpmAsCaCO3])
            {
                string Ca_display = DISPLAY_UNITS[preferredUnit][typeof(Calcium)];

                // Both bounds are shown with the same significant-figure count used for rounding,
                // in the preferred system's calcium unit.
                strUnits.AppendFormat(
                    ci,
                    Properties.Resources.PM_MSpHreeguard_CaRange,
                    string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, Ca_display, 0), CA_MIN),
                    string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, Ca_display, 0), CA_MAX));
            }

            if (towerWater.Calculated.MAlkalinity < MALK_MIN)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_MAlkRange, DISPLAY_UNITS[preferredUnit][typeof(MAlkalinity)]),
                    MALK_MIN);
            }

            // Only the upper bounds of chloride and sulfate stop the model; low values are floored
            // later in CalculateWQ.
            if (towerWater.Conventional.Cl > CL_MAX)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_ClRange, DISPLAY_UNITS[preferredUnit][typeof(Chloride)]),
                    CL_MAX);
            }

            if (towerWater.Conventional.SO4 > SO4_MAX)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_SO4Range, DISPLAY_UNITS[preferredUnit][typeof(Sulfate)]),
                    SO4_MAX);
            }

            if (pH < RoundpH(PH_MIN) || pH > RoundpH(PH_MAX))
            {
                strUnits.AppendFormat(
                    ci,
                    Properties.Resources.PM_MSpHreeguard_pHRange,
                    PH_MIN,
                    PH_MAX);
            }

            if (cwoData.CorrosionTemperature > CORROSION_TEMP_MAX)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_CorTempRange, DISPLAY_UNITS[preferredUnit][typeof(Temperature)]),
                    CORROSION_TEMP_MAX);
            }

            // AMP and HEDP must lie inside inclusive ranges, and the display unit is passed once
            // for each bound.
            if (towerWater.Nonconventional.AMP < AMP_MIN || towerWater.Nonconventional.AMP > AMP_MAX)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_AMPRange, DISPLAY_UNITS[preferredUnit][typeof(AMP)], DISPLAY_UNITS[preferredUnit][typeof(AMP)]),
                    AMP_MIN,
                    AMP_MAX);
            }

            if (towerWater.Nonconventional.HEDP < HEDP_MIN || towerWater.Nonconventional.HEDP > HEDP_MAX)
            {
                strUnits.AppendFormat(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_HEDPRange, DISPLAY_UNITS[preferredUnit][typeof(HEDP)], DISPLAY_UNITS[preferredUnit][typeof(HEDP)]),
                    HEDP_MIN,
                    HEDP_MAX);
            }

            // If any condition was appended, the model cannot run.
            if (strUnits.Length > 0)
            {
                // The recommendation wraps all collected messages, and the returned result keeps
                // its NaN value with no color set here.
                result.Recommendation = string.Format(ci, Properties.Resources.PM_MSpHreeguard_CannotRun, strUnits);
                return result;
            }

            // WhiteQ
            double wq = this.CalculateWQ(towerWater.Conventional.Ca, towerWater.Calculated.MAlkalinity, towerWater.Conventional.Cl, towerWater.Conventional.SO4);

            // Calculate the corrosion value
            // corrosionRate is in mpy by default
            Velocity CorrosionRate = this.CalculateCorrosionRate(towerWater.pH, cwoData.CorrosionTemperature, towerWater.Nonconventional.AMP, towerWater.Nonconventional.HEDP, wq);

            // Stored before the clamp below, so a negative polynomial result is reported as it is.
            result.ResultValue = CorrosionRate;

            // If rate is less than minimum value, set to low rate (rate <= 0.1 mpy, no change in recommendation)
            if (CorrosionRate <= MINIMUM_VALUE)
            {
                CorrosionRate = LOW_CORROSION_RATE;
            }

            // Threshold is from -Infinity to [acceptableRate + 2] - green below acceptable rate, yellow above acceptable rate up 'til threshold, red above threshold
            Velocity acceptableRate = cwoData.MildSteelAcceptableCorrosionRate;
            // ScaledResultValue is the clamped rate divided by this threshold; for example, 4 mpy
            // against a 5 mpy threshold gives 0.8.
            Velocity threshold = acceptableRate + CORROSION_THRESHOLD_DIFFERENCE;

            // Scaled result value relative to the threshold
            result.ScaledResultValue = CorrosionRate / threshold;

            // Both sides pass through RoundConcentration in mil per year, so a rate that rounds to
            // the acceptable rate is still green. With an acceptable rate of 3 and a threshold of
            // 5, a rate of 3 is green, 4 is yellow and 6 is red.
            if (RoundConcentration(CorrosionRate[velocityUnit]) <= RoundConcentration(acceptableRate[velocityUnit]))
            {
                result.ResultColor = MetricColor.Green;
                result.Recommendation = string.Format(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_ValueGood, velocity),
                    acceptableRate);
            }
            else if (RoundConcentration(CorrosionRate[velocityUnit]) <= RoundConcentration(threshold[velocityUnit]))
            {
                result.ResultColor = MetricColor.Yellow;
                result.Recommendation = string.Format(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_RateMarginal, velocity, velocity),
                    acceptableRate,
                    threshold);
            }
            else
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation = string.Format(
                    ci,
                    PerformanceMetric.FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSpHreeguard_VeryHigh, velocity),
                    threshold);
            }

            // If no issues at this point, see if pH is too low
            if (result.ResultColor == MetricColor.Green || result.ResultColor == MetricColor.Yellow)
            {
                // The earlier recommendation is embedded in the pH message rather than replaced. A
                // red result from the rate skips this step.
                if (pH >= PH_TOO_LOW && pH < PH_LOW)
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation = string.Format(ci, Properties.Resources.PM_MSpHreeguard_pHBorderingLow, result.Recommendation);
                }
            }

            // Applies whatever the color, so a pH below 7.4 always ends red and wraps whichever
            // recommendation was set. Because the pH already passed the range check, this covers
            // pH 6.0 up to 7.4.
            if (pH < PH_TOO_LOW)
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation = string.Format(ci, Properties.Resources.PM_MSpHreeguard_pHTooLow, result.Recommendation);
            }

            // Results updated with color and recommendation, send it back
            return result;
        }

        /// <summary>
        /// Checks to see if this model can be run.
        /// </summary>
        /// <param name="towerWater">The speciated water final chemistry.</param>
        /// <param name="products">List of The product(s) input chemistry.</param>
        /// <param name="cwoData">The CWO state data.</param>
        /// <returns>true if mild steel model can be run.</returns>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Returns true only when every nested condition holds: mild steel is present, no
            // product is all organic (a null list counts as none), HEDP and AMP both exceed 1 ppm,
            // and the seven species below are all zero.
            if (cwoData.HasMildSteel)
            {
                // If all organic for mild steel, this is the wrong model to be running
                if (products == null || !products.Any(p => p.IsAllOrganic))
                {
                    if (towerWater.Nonconventional.HEDP > HEDP_LIMIT &&
                        towerWater.Nonconventional.AMP > AMP_LIMIT)
                    {
                        // Any nonzero zinc, pyrophosphate, molybdate, PSO, PBTC, PAPEMP or HPA
                        // makes this model inapplicable.
                        if (towerWater.Conventional.Zn == Zinc.Zero &&
                            towerWater.Conventional.P2O7 == Pyrophosphate.Zero &&
                            towerWater.Conventional.MoO4 == Molybdate.Zero &&
                            towerWater.Nonconventional.PSO == PSO.Zero &&
                            towerWater.Nonconventional.PBTC == PBTC.Zero &&
                            towerWater.Nonconventional.PAPEMP == PAPEMP.Zero &&
                            towerWater.Nonconventional.HPA == HPA.Zero)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Calculates the corrosion rate for mild steel.
        /// </summary>
        /// <param name="pH">The pH of tower water.</param>
        /// <param name="corrTemp">The corrosion rate temperature.</param>
        /// <param name="AMPconc">The AMP concentration.</param>
        /// <param name="HEDPconc">The HEDP concentration.</param>
        /// <param name="wq">WhiteQ</param>
        /// <returns>Velocity with the corrosion rate(mpy).</returns>
        private Velocity CalculateCorrosionRate(double pH, Temperature corrTemp, AMP AMPconc, HEDP HEDPconc, double wq)
        {
            // Calculate the corrosion value in mpy
            double fahrenheitTemp = corrTemp[Temperature.Subunit.Fahrenheit];
            // Inputs are read in °F and ppm here, so the polynomial does not depend on the
            // caller's unit system.
            double AMP = AMPconc[SpeciesSubunit.Ppm];
            double HEDP = HEDPconc[SpeciesSubunit.Ppm];

            // From Chapter 31 of ISCC
            const int Order = 3; // Cubic Regression - Highest order term in the model.
            double[] b = new double[(Order * 10) + 1]; // 31 elements
            // Holds the six coefficients of a quadratic in AMP and HEDP: index 0 for AMP², 1 for
            // AMP, 2 for AMP·HEDP, 3 for HEDP, 4 for HEDP² and 5 for the constant term.
            double[] corrosionCoefficientx2 = new double[6];

            // Take the beta coefficiencts and fill the 'b' array at index i, which is a column in the Excel model sheet)
            b[1] = -49.8937;
            b[2] = 2.83209;
            b[3] = -0.127552;
            b[4] = 0.174089;
            b[5] = 0.195783;
            b[6] = 0.623499;
            b[7] = 1.18717;
            b[8] = -0.00265682;
            b[9] = 0.00820175;
            b[10] = -0.00399057;
            b[11] = 0.0046743;
            b[12] = -1.63155;
            b[13] = 0.00803049;
            b[14] = -0.0277851;
            b[15] = -0.00838906;
            b[16] = -4.72668;
            b[17] = 0.15185;
            b[18] = 0.0807223;
            b[19] = -9.38497;
            b[20] = 0.258772;
            b[27] = 245.728;

            corrosionCoefficientx2[0] = b[17];
            // Coefficients 1, 2, 3 and 5 mix pH, °F temperature and wq, so the response to dosage
            // shifts with water conditions, while coefficients 0 and 4 are plain constants.
            corrosionCoefficientx2[1] = (b[5] * pH) + (b[10] * fahrenheitTemp) + (b[14] * wq) + b[16] + (b[22] * pH * wq) + (b[24] * fahrenheitTemp * wq);
            corrosionCoefficientx2[2] = b[18] + (b[23] * pH) + (b[25] * fahrenheitTemp) + (b[26] * wq);
            corrosionCoefficientx2[3] = (b[6] * pH) + (b[11] * fahrenheitTemp) + (b[15] * wq) + b[19];
            corrosionCoefficientx2[4] = b[20];
            // The constant term carries the pH, temperature and wq effects at zero dosage,
            // including their squares and cross products.
            corrosionCoefficientx2[5] = ((b[1] * pH) + (b[2] * Math.Pow(pH, 2)) + (b[3] * pH * fahrenheitTemp) + (b[4] * pH * wq) + (b[7] * fahrenheitTemp) + (b[8] * Math.Pow(fahrenheitTemp, 2)) + (b[9] * fahrenheitTemp * wq)) + (b[12] * wq) + (b[13] * Math.Pow(wq, 2)) + (b[21] * pH * fahrenheitTemp * wq) + b[27]; 

            // Extracting Actives (Concentrations) and order terms
            // Note that order terms are sequential from 0 starting at the variable with the highest grading in lexicographic order 
            var z = ((corrosionCoefficientx2[0] * Math.Pow(AMP, 2)) + (corrosionCoefficientx2[1] * AMP) + (corrosionCoefficientx2[2] * AMP * HEDP) + (corrosionCoefficientx2[3] * HEDP) + (corrosionCoefficientx2[4] * Math.Pow(HEDP, 2)) + corrosionCoefficientx2[5]);

            // Nothing bounds z, so the rate can be negative; Solve replaces values at or below
            // zero for scaling and coloring.
            return new Velocity(z, Velocity.Subunit.mil_per_year);
        }

        /// <summary>
        /// Calculates the WhiteQ.
        /// </summary>
        /// <param name="Ca">Total calcium concentration.</param>
        /// <param name="MAlk">Total M alkalinity concentration.</param>
        /// <param name="Cl">Total chloride concentration.</param>
        /// <param name="SO4">Total sulfate concentration.</param>
        /// <returns>Whiteq.</returns>
        private double CalculateWQ(Calcium Ca, MAlkalinity MAlk, Chloride Cl, Sulfate SO4)
        {
            // Each input is clamped or floored, then turned into a log10-based factor. Solve's
            // range checks have already kept calcium and M-alkalinity positive, so these
            // logarithms stay finite.
            double calciumConc = Ca[SpeciesSubunit.Ppm];
            // For example, an M-alkalinity of 400 is capped to 328, giving 328 / 0.82 = 400.
            double malk = Math.Min(MALK_MAX[SpeciesSubunit.PpmAsCaCO3], MAlk[SpeciesSubunit.PpmAsCaCO3]) / 0.82; // M-Alk is 82% of WhiteQ
            // The 50 ppm floors keep the logarithm finite for zero chloride or sulfate; 20 ppm
            // chloride gives log10(50) ≈ 1.699 and chlo_cf ≈ -1.414.
            double chloride = Math.Max(CL_MIN[SpeciesSubunit.Ppm], Cl[SpeciesSubunit.Ppm]);
            double sulfate = Math.Max(SO4_MIN[SpeciesSubunit.Ppm], SO4[SpeciesSubunit.Ppm]);

            // Each factor is a linear function of log10 of its concentration, and chloride and
            // sulfate share the same constants.
            double calcium_cf = -5.791000 + 3.131000 * Math.Log10(calciumConc);
            double malk_cf = -4.696000 + 2.348000 * Math.Log10(malk);
            double chlo_cf = -5.108 + 2.174 * Math.Log10(chloride);
            double sul_cf = -5.108000 + 2.174000 * Math.Log10(sulfate);

            // A full second-order polynomial in the four factors: a constant, the linear terms,
            // the squares and all six pairwise products.
            return 26.6502 - 3.47772 * calcium_cf - 3.83783 * malk_cf - 0.08408 * chlo_cf - 1.03245 * sul_cf
                - 1.10053 * Math.Pow(calcium_cf, 2) + 2.91318 * Math.Pow(malk_cf, 2) + 0.387421 * Math.Pow(chlo_cf, 2) - 0.200257 * Math.Pow(sul_cf, 2) - 0.8875 * calcium_cf * malk_cf + 0.21875 * calcium_cf * chlo_cf - 0.84375 * calcium_cf * sul_cf - 1.38125 * malk_cf * chlo_cf - 3.01875 * malk_cf * sul_cf - 0.6875 * chlo_cf * sul_cf;
        }
    }
}
