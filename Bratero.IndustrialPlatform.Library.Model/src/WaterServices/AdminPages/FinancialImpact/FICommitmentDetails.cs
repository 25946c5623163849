/*
 * Holds commitment terms for an account: percentage of sale, annual amount, option flags and a
 * nested CommitmentPlan. All scalar values are nullable, so unset differs from zero or false.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiCommitmentDetails
    {
        public decimal? CommitmentPercentageOfSale { get; set; }
        public long? AnnualCommitment { get; set; }
        public bool? CarryOverSavings { get; set; }
        public bool? TotalContractCommitment { get; set; }
        public int? FinancialConsequences { get; set; }
        public CommitmentPlan CommitmentPlan { get; set; }
    }
}
