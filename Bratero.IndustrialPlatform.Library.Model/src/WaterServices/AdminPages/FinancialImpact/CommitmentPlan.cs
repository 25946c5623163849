/*
 * Holds a commitment plan as two lists: targets per period and targets per CvocLevel1 context
 * point. Either list may be null, since neither is initialized.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class CommitmentPlan
    {
        public List<YearlyBreakdown> YearlyBreakdown { get; set; }
        public List<CvocLevel1Breakdown> CvocLevel1Breakdown { get; set; }
    }
    public class CvocLevel1Breakdown
    {
        public string Name { get; set; }
        public long? CpId { get; set; }
        public decimal? PercentageOfSale { get; set; }
        public long? SavingTarget { get; set; }
    }
}
