/*
 * Holds one break-out row for a project and one value type: the year-month it falls in, its fiscal
 * year and quarter, its calendar month, and an amount and a value. ProjectOverview fills these
 * rows in one of two ways. Phased timing gives one row per month holding a twelfth of the annual
 * figures. Immediate timing gives a single row holding the full figures.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact;

public class FinancialBreakOut
{
    public long FinancialImpactProjectId { get; set; }
    public EroiValueType EroiValueType { get; set; }
    /// <summary>
    /// "yyyy-MM" for phased and immediate rows, for example "2025-03".
    /// </summary>
    public string BreakOutYearMonth { get; set; }
    public int FiscalYear { get; set; }
    public int FiscalQuarter { get; set; }
    public int Month { get; set; }
    public double Amount { get; set; }
    public double Value { get; set; }

    public FinancialBreakOut() { }
    /// <summary>
    /// The dataSourceCpId argument is stored as FinancialImpactProjectId.
    /// </summary>
    public FinancialBreakOut(long dataSourceCpId, EroiValueType eroiValueType,
        string breakOutYearMonth, int fiscalYear, int fiscalQuarter,
        int month, double amount, double value)
    {
        FinancialImpactProjectId = dataSourceCpId;
        EroiValueType = eroiValueType;
        BreakOutYearMonth = breakOutYearMonth;
        FiscalYear = fiscalYear;
        FiscalQuarter = fiscalQuarter;
        Month = month;
        Amount = amount;
        Value = value;
    }
}
