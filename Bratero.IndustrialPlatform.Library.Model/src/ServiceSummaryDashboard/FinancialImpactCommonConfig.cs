/*
 * Holds a currency code and an optional unit-of-measure standard.
 */
using Bratero.CorePlatform.Library.Base.Users;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class FinancialImpactCommonConfig
    {
        public string CurrencyCode { get; set; }
        public UnitsOfMeasureType? UnitStandard { get; set; }
        /// <summary>
        /// Leaves CurrencyCode and UnitStandard null, so an instance can exist before either value
        /// is known.
        /// </summary>
        public FinancialImpactCommonConfig() { }
        /// <summary>
        /// UnitStandard may still be passed as null here, as it is nullable.
        /// </summary>
        public FinancialImpactCommonConfig(string currencyCode, UnitsOfMeasureType? unitStandard)
        {
            CurrencyCode = currencyCode;
            UnitStandard = unitStandard;
        }
    }
}
