/*
 * Holds the financial figures for one project measure: annual savings, capital and expense
 * investment, a status, an optional EROI value type and a cooked measurement.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CommonCookedProjectFinanceMeasure
    {
        public EroiValueType? EROIValueType { get; set; }

        public double AnnualSavings { get; set; }

        public double CapitalInvestment { get; set; }

        public double ExpenseInvestment { get; set; }

        public string Status { get; set; }
        public IMeasurement CookedMeasurement { get; set; }
        public long? AnnualSavingsType { get; set; }
    }
}
