using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Streams;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    /// <summary>
    /// Determines the PAPEMP/HPA program limits.
    /// </summary>
    public class PapempHPAProgramTemperatureLimit : PerformanceMetric
    {

        #region Fields

        #region Constants
        
        private static readonly Temperature THRESHOLD_TEMP_HIGH = new Temperature(150.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature THRESHOLD_TEMP_VERY_HIGH = new Temperature(160.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// The polyacrylic acid limits are 20 °F lower than the PAPEMP/HPA threshold limits
        /// (130/140 against 150/160 °F).
        /// </summary>
        private static readonly Temperature SRIDOM_TEMP_HIGH = new Temperature(130.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature SRIDOM_TEMP_VERY_HIGH = new Temperature(140.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Subtracted from both limits for low-flow or shell-side exchangers. For example, 150/160
        /// °F becomes 130/140 °F.
        /// </summary>
        private static readonly TemperatureInterval SHELL_SIDE_TEMP_CORRECTION = new TemperatureInterval(20.0, TemperatureInterval.Subunit.Fahrenheit);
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
            get { return 5; }
        }

        /// <summary>
        /// Initializes a new instance of the PapempHPAProgramTemperatureLimit class.
        /// </summary>
        public PapempHPAProgramTemperatureLimit()
        {
        }

        /// <summary>
        /// Solves PAPEMP/HPA program limits.
        /// </summary>
        /// <param name="ci">The culture info.</param>
        /// <param name="towerWater">The tower water with calculated properties.</param>
        /// <param name="products">A collection of PAT products.</param>
        /// <param name="cwoData">Cooling water optimizer information.</param>
        /// <param name="preferredUnit">Unit of measure preferred by user.</param>
        /// <returns>
        /// Returns the PAPEMP/HPA program temperature limit result.
        /// </returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.PapempHPAProgramTempLimits, MetricModelID.PapempHPAProgramTemperatureLimit, new Temperature(Double.NaN, Temperature.Subunit.kelvin));

            TemperatureInterval shellSideTempCorrection = TemperatureInterval.Zero;

            if (cwoData.LowFlowOrShellSideExchangers)
            {
                shellSideTempCorrection = SHELL_SIDE_TEMP_CORRECTION;
                // The "not recommended" note is appended before the rating message, so it comes
                // first.
                result.Recommendation += Properties.Resources.PM_PapempHPATempLim_NotRecommended;
            }
            
            Temperature limitValueHigh, limitValueVeryHigh;
            string addToDescription = string.Empty;
            // Any polyacrylic acid present switches to the lower limit set, even when PAPEMP and
            // HPA are also present.
            if (Species.PolyacrylicAcid.Zero < towerWater.Nonconventional.PolyacrylicAcid)
            {
                limitValueHigh = SRIDOM_TEMP_HIGH - shellSideTempCorrection;
                limitValueVeryHigh = SRIDOM_TEMP_VERY_HIGH - shellSideTempCorrection;

                if (cwoData.LowFlowOrShellSideExchangers)
                {
                    addToDescription = Properties.Resources.PM_PapempHPATempLim_HighSatShellside;
                }
                else
                {
                    addToDescription = Properties.Resources.PM_PapempHPATempLim_HighSat;
                }
            }
            else
            {
                limitValueHigh = THRESHOLD_TEMP_HIGH - shellSideTempCorrection;
                limitValueVeryHigh = THRESHOLD_TEMP_VERY_HIGH - shellSideTempCorrection;

                if (cwoData.LowFlowOrShellSideExchangers)
                {
                    addToDescription = Properties.Resources.PM_PapempHPATempLim_PapempShellside;
                }
                else
                {
                    addToDescription = Properties.Resources.PM_PapempHPATempLim_Papemp;
                }
            }

            // Staying with the previous results. It will not bubble everywhere since the user may have to use a combination of hand calculator and Cooling Water OPTimizer. 
            Temperature tempValue = cwoData.ScaleTemperature;
            result.ResultValue = tempValue; //Set the result values to stay with old calculator
            // The ratio is computed in Celsius against the very-high limit. For example, 60 °C
            // against 160 °F (71.1 °C) gives about 0.84.
            result.ScaledResultValue = tempValue[Temperature.Subunit.Celsius]/limitValueVeryHigh[Temperature.Subunit.Celsius];
            string trueUnitStr = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            // The display string is parsed back to the enum. It must match a Temperature.Subunit
            // name.
            Temperature.Subunit formatUnit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), trueUnitStr);
            // Rounded comparison in the display unit: green up to the high limit, yellow up to the
            // very-high limit, red above it.
            if (RoundConcentration(tempValue[formatUnit]) <= RoundConcentration(limitValueHigh[formatUnit]))
            {
                result.ResultColor = MetricColor.Green;
                result.Recommendation += string.Format(ci, Properties.Resources.PM_PapempHPATempLim_ValueGood, string.Format(FormatSpecies(trueUnitStr,0), cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0), limitValueVeryHigh), addToDescription);
            }
            else if (RoundConcentration(tempValue[formatUnit]) <= RoundConcentration(limitValueVeryHigh[formatUnit]))
            {
                result.ResultColor = MetricColor.Yellow;
                result.Recommendation += string.Format(ci, Properties.Resources.PM_PapempHPATempLim_ValueHigh, string.Format(FormatSpecies(trueUnitStr,0), cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0), limitValueVeryHigh), addToDescription);
            }
            else
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation += string.Format(ci, Properties.Resources.PM_PapempHPATempLim_ValueTooHigh, string.Format(FormatSpecies(trueUnitStr,0), cwoData.ScaleTemperature), string.Format(FormatSpecies(trueUnitStr,0), limitValueVeryHigh), addToDescription);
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
                // The metric runs only with an all-organic product and both PAPEMP and HPA above
                // zero. Seawater systems or a null product list always give false.
                if (products.Any(p => p.IsAllOrganic) && Species.PAPEMP.Zero < towerWater.Nonconventional.PAPEMP && Species.HPA.Zero < towerWater.Nonconventional.HPA)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Methods

    }
}
