/*
 * Adds unit name and symbol strings to the financial entity. The parameterized constructor hands
 * every argument, in the same order, to the base constructor. It leaves Units and UnitSymbol
 * unset, so they stay null until assigned.
 */
using Bratero.IndustrialPlatform.Library.Entity.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact;

public class ProjectFinancial : ProjectFinancialEntity
{
    public string Units{ get; set; }
    public string UnitSymbol { get; set; }

    public ProjectFinancial() { }
    public ProjectFinancial(long financialImpactProjectId, int eroiValueType,
        double annualSavings, double capitalInvestment,
        double expenseInvestment, int measureId,
        double? unitAmount, string status) :
        base(financialImpactProjectId, eroiValueType,
            annualSavings, capitalInvestment,
            expenseInvestment, measureId, unitAmount, status)
    {
    }
}
