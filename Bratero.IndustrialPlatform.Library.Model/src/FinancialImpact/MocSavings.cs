/*
 * Pairs a value-type label with a project count and an amount.
 */
namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact;
public class MocSavings
{
    public string MocValueType { get; set; } = null!;

    public int ProjectCount { get; set; }

    public double Amount { get; set; }
}
