using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Streams;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    /// <summary>
    /// Determines the PBTC program limits.
    /// </summary>
    public class PBTCProgramTemperatureLimit : PerformanceMetric
    {

        #region Fields

        #region Constants

        /// <summary>
        /// Highest pH at which the zinc and orthophosphate exclusion in CanRun applies. The pH is
        /// compared after RoundpH on both sides.
        /// </summary>
        private const double PH_MIN = 8.9;
        private static readonly Zinc ZN_MAX = new Zinc(0.75, SpeciesSubunit.Ppm);
        private static readonly Orthophosphate OPO4_MAX = new Orthophosphate(4.0, SpeciesSubunit.Ppm);
        private static readonly Molybdate MOO4_CRITICAL = new Molybdate(9.9, SpeciesSubunit.Ppm);
        /// <summary>
        /// AMP programs get limits 10 °F lower than plain PBTC (120/130 against 130/140 °F).
        /// </summary>
        private static readonly Temperature AMP_PBTC_TEMP_HIGH = new Temperature(120.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature AMP_PBTC_TEMP_VERY_HIGH = new Temperature(130.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature PBTC_TEMP_HIGH = new Temperature(130.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature PBTC_TEMP_VERY_HIGH = new Temperature(140.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Molybdate-based limits, used when the MoO4 dose is below MOO4_CRITICAL.
        /// </summary>
        private static readonly Temperature MOO4_NORM_TEMP_HIGH = new Temperature(105.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature MOO4_NORM_TEMP_VERY_HIGH = new Temperature(115.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Subtracted from both limits for low-flow or shell-side exchangers. For example, PBTC
        /// 130/140 °F becomes 110/120 °F.
        /// </summary>
        private static readonly TemperatureInterval SHELL_SIDE_TEMP_CORRECTION = new TemperatureInterval(20.0, TemperatureInterval.Subunit.Fahrenheit);
        /// <summary>
        /// Sets the unit used to compare and display temperatures. Every UnitSystem passed to Solve
        /// needs an entry, or the lookup throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
        {
            { UnitSystem.SI, new Dictionary<Type, string> { { typeof(Temperature), Temperature.Subunit.Celsius.ToString() } } },
            { UnitSystem.US, new Dictionary<Type, string> { { typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() } } }
        };

        #endregion Constants

        #endregion Fields

        #region Methods

        /// <summary>
        /// Gets the sort order (lower numbers are displayed first).
        /// </summary>
        /// <value>The sort order.</value>
        public override int SortOrder
        {
            get { return 4; }
        }

        /// <summary>
        /// Initializes a new instance of the PBTCProgramTemperatureLimit class.
        /// </summary>
        public PBTCProgramTemperatureLimit()
        {
        }

        /// <summary>
        /// Solves PBTC program limits.
        /// </summary>
        /// <param name="ci">The culture info.</param>
        /// <param name="towerWater">The tower water with calculated properties.</param>
        /// <param name="products">A collection of PAT products.</param>
        /// <param name="cwoData">Cooling water optimizer information.</param>
        /// <param name="preferredUnit">Unit of measure preferred by user.</param>
        /// <returns>
        /// Returns the PBTC program temperature limit result.
        /// </returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            // The result starts as NaN kelvin. Every branch below overwrites ResultValue with the
            // scale temperature.
            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.PBTCProgramTempLimits, MetricModelID.PBTCProgramTemperatureLimit, new Temperature(Double.NaN, Temperature.Subunit.kelvin));

            string pbtcProgramDescription = string.Empty;
            Temperature limitValueHigh, limitValueVeryHigh;
            // Set to false only by the low-molybdate high-heat-flux branch, which fills in the
            // result itself. This stops the common rating block below from overwriting that red
            // result.
            bool MOO4ShouldSetResults = true;

            // The shell-side path is taken when HEDP or AMP is present, or when there is no
            // molybdate. Otherwise the molybdate rules below set the limits, with no shell-side
            // correction.
            if (Species.HEDP.Zero < towerWater.Nonconventional.HEDP || Species.AMP.Zero < towerWater.Nonconventional.AMP || Molybdate.Zero >= towerWater.Conventional.MoO4)
            {

                // * For cool bearings, there is no differentiation in the
                //      temperature recommendation based on whether it is
                //      PBTC, HEDP, PBTC260, or PBTC360
                // * If the program is high in phosphorus (HEDP), AMP, etc., results are
                //      based on PBTC dosages up to those recommended for it application

                TemperatureInterval shellSideTempCorrection = TemperatureInterval.Zero;
                string addToDescription = string.Empty;
                // The "not recommended" note is added before any rating text, so it appears first
                // in the recommendation.
                if (cwoData.LowFlowOrShellSideExchangers)
                {
                    addToDescription = Properties.Resources.PM_PBTCTempLim_Shellside;
                    shellSideTempCorrection = SHELL_SIDE_TEMP_CORRECTION;
                    result.Recommendation += Properties.Resources.PM_PBTCTempLim_NotRecommended;
                }

                // HEDP is tested before AMP, so a water with both uses the HEDP limits and
                // description.
                if (Species.HEDP.Zero < towerWater.Nonconventional.HEDP)
                {
                    limitValueHigh = PBTC_TEMP_HIGH - shellSideTempCorrection;
                    limitValueVeryHigh = PBTC_TEMP_VERY_HIGH - shellSideTempCorrection;
                    pbtcProgramDescription = Properties.Resources.PM_PBTCTempLim_PBTCHEDP;
                }
                else if (Species.AMP.Zero < towerWater.Nonconventional.AMP)
                {
                    limitValueHigh = AMP_PBTC_TEMP_HIGH - shellSideTempCorrection;
                    limitValueVeryHigh = AMP_PBTC_TEMP_VERY_HIGH - shellSideTempCorrection;
                    pbtcProgramDescription = Properties.Resources.PM_PBTCTempLim_PBTCAMP;
                }
                else
                {
                    limitValueHigh = PBTC_TEMP_HIGH - shellSideTempCorrection;
                    limitValueVeryHigh = PBTC_TEMP_VERY_HIGH - shellSideTempCorrection;
                    pbtcProgramDescription = Properties.Resources.PM_PBTCTempLim_PBTC;
                }

                // The shell-side suffix is appended after the program name is chosen, so it
                // follows whichever program description was selected.
                pbtcProgramDescription = pbtcProgramDescription + addToDescription;
            }
            else
            {
                pbtcProgramDescription = Properties.Resources.PM_PBTCTempLim_PBTCMoO4;

                if (cwoData.HighTempHeatFluxExchangers)
                {
                    //Adds Dialog that the exchangers are on high heat flux just for a prompting
                    result.Recommendation += Properties.Resources.PM_PBTCTempLim_HasHighHeatFluxExch;

                    // The high-heat-flux branch uses strictly greater than MOO4_CRITICAL. The
                    // non-high-heat-flux branch below also accepts a dose exactly at 9.9 ppm.
                    if (towerWater.Conventional.MoO4 > MOO4_CRITICAL)
                    {
                        result.Recommendation += Properties.Resources.PM_PBTCTempLim_MeetsRequirements;
                        limitValueHigh = PBTC_TEMP_HIGH;//Minimum like in old software
                        limitValueVeryHigh = PBTC_TEMP_VERY_HIGH;//Optimal like in old software
                    }
                    else
                    {
                        MOO4ShouldSetResults = false;
                        limitValueHigh = MOO4_NORM_TEMP_HIGH;
                        limitValueVeryHigh = MOO4_NORM_TEMP_VERY_HIGH;
                        Temperature scaleTemp = cwoData.ScaleTemperature;
                        result.ResultValue = scaleTemp; //Set the result values to stay with old calculator
                        // The ratio is taken in Celsius. For example, 50 °C against a 140 °F (60
                        // °C) limit gives 0.833.
                        result.ScaledResultValue = scaleTemp[Temperature.Subunit.Celsius] / limitValueVeryHigh[Temperature.Subunit.Celsius];
                        result.ResultColor = MetricColor.Red;
                        result.Recommendation += Properties.Resources.PM_PBTCTempLim_DoseTooLow;
                    }
                }
                else if (MOO4_CRITICAL <= towerWater.Conventional.MoO4)
                {
                    limitValueHigh = PBTC_TEMP_HIGH;
                    limitValueVeryHigh = PBTC_TEMP_VERY_HIGH;
                }
                else
                {
                    limitValueHigh = MOO4_NORM_TEMP_HIGH;
                    limitValueVeryHigh = MOO4_NORM_TEMP_VERY_HIGH;
                }
            }

            // Colour bands: green up to the high limit, yellow up to the very-high limit, red
            // above it. Both sides are rounded in the display unit, so a value that rounds equal
            // to a limit counts as within it.
            if (MOO4ShouldSetResults)
            {
                Temperature tempValue = cwoData.ScaleTemperature;
                result.ResultValue = tempValue; //Set the result values to stay with old calculator
                // The scaled value is always divided by the very-high limit in Celsius, whatever
                // the display unit.
                result.ScaledResultValue = tempValue[Temperature.Subunit.Celsius] / limitValueVeryHigh[Temperature.Subunit.Celsius];
                string trueUnitStr = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
                // The display string from DISPLAY_UNITS is parsed back into the enum. Those
                // strings must therefore match Temperature.Subunit names exactly.
                Temperature.Subunit formatUnit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), trueUnitStr);
                if (RoundConcentration(tempValue[formatUnit]) <= RoundConcentration(limitValueHigh[formatUnit]))
                {
                    result.ResultColor = MetricColor.Green;
                    // The message shows the very-high limit, not the high limit, even for a green
                    // result.
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_PBTCTempLim_ValueGood, string.Format(FormatSpecies(trueUnitStr,0),cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0),limitValueVeryHigh), pbtcProgramDescription);
                }
                else if (RoundConcentration(tempValue[formatUnit]) <= RoundConcentration(limitValueVeryHigh[formatUnit]))
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_PBTCTempLim_ValueHigh, string.Format(FormatSpecies(trueUnitStr,0), cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0), limitValueVeryHigh), pbtcProgramDescription);
                }
                else
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_PBTCTempLim_ValueTooHigh, string.Format(FormatSpecies(trueUnitStr,0), cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0), limitValueVeryHigh), pbtcProgramDescription);
                }
            }

            return result;
        }

        /// <summary>
        /// Determines whether this performance metric can run based upon the available data.
        /// </summary>
        /// <param name="towerWater">The tower water with calculated properties.</param>
        /// <param name="products">A collection of PAT products.</param>
        /// <param name="cwoData">Cooling water optimizer information.</param>
        /// <returns>
        /// Returns true if this rule should run based upon the available data; otherwise, false.
        /// </returns>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Cannot run if there are missing products list, there are sea water exchangers, or not all piad products
            if (!cwoData.SeaWater && null != products)
            {
                // In legacy code, the program solverules & rules also look up if the Organophosphorous dose is zero .. that condition will never happen, 
                // since the optimizer already waits for a unique PBTC target.

                if (products.Any(p => p.IsAllOrganic) && Species.PBTC.Zero < towerWater.Nonconventional.PBTC && Species.PAPEMP.Zero >= towerWater.Nonconventional.PAPEMP && Species.HPA.Zero >= towerWater.Nonconventional.HPA && Species.PSO.Zero >= towerWater.Nonconventional.PSO && Species.Pyrophosphate.Zero >= towerWater.Conventional.P2O7)
                {
                    // All three conditions must hold together to exclude the metric. Any one alone
                    // still lets it run.
                    if (RoundpH(towerWater.pH) <= RoundpH(PH_MIN) && towerWater.Conventional.Zn >= ZN_MAX && towerWater.Conventional.PO4 >= OPO4_MAX)//if (tower water pH <= 8.9) AND (tower water zinc >= 0.75) AND (tower water ortho phosphate >= 4.0)
                    {
                        return false;
                    }
                    
                    return true;
                }
            }
            
            return false;
        }

        #endregion Methods
    }
}
