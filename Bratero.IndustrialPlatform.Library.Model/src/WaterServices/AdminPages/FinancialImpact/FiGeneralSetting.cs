/*
 * Holds display settings for financial impact: units of measure, currency code, fiscal period and
 * a widget restriction flag. The two enum choices are nullable so they can be left unset.
 */
using Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiGeneralSetting
    {
        public UnitsOfMeasureType? UnitsOfMeasure { get; set; }
        public string CurrencyCode { get; set; }
        public FiscalPeriodType? FiscalPeriod { get; set; }
        public bool RestrictFiWidget { get; set; }
        
    }
}
