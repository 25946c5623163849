/*
 * One period's savings target, as percentage of sale and amount, both nullable.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class YearlyBreakdown
    {
        public int? Period { get; set; }
        public decimal? PercentageOfSale { get; set; }
        public long? SavingTarget { get; set; }
    }
}
