/*
 * Collects enterprise-wide water safety figures for charts: trend series, risk distributions,
 * positive result ranges, site totals and percentages. The list properties start empty. The totals
 * and percentages are nullable and stay null unless a constructor or a caller sets them. The two
 * constructors fill different subsets: one sets only the risk totals and percentages, and the
 * other sets those plus the test result and alert counts.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Model.TerritoryView;
using Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew
{
    public class WaterSafetyEnterprise
    {
        /// <summary>
        /// Lists start empty, so callers can add to them without a null check unless they assign
        /// null themselves.
        /// </summary>
        public List<DateValueTag> KpiTrends { get; set; } = new();

        public List<LegionellaGrowthRisk> BottomTenLegionellaGrowthRisk { get; set; } = new();
        public List<LegionellaRiskDistribution> LegionellaRiskDistributions { get; set; } = new();
        public List<LegionellaPositiveResult> LegionellaPositiveResults { get; set; } = new();
        public int TotalSitesOverall { get; set; }
        /// <summary>
        /// TrendStatus has no initialiser, so it is null after the parameterless constructor.
        /// </summary>
        public TrendStatus TrendStatus { get; set; }
        public int? TotalHigh { get; set; }
        public int? TotalMed { get; set; }
        public int? TotalLow { get; set; }
        public int? TotalInactive { get; set; }
        public double? PercentHigh { get; set; }
        public double? PercentMed { get; set; }
        public double? PercentLow { get; set; }
        public double? PercentInactive { get; set; }
        public int? TotalPositive { get; set; }
        public int? TotalNonDetect { get; set; }
        public int? TotalNoTest { get; set; }
        public double? PercentagePositive { get; set; }
        public double? PercentageNonDetect { get; set; }
        public double? PercentageNoTest { get; set; }
        public int? SitesMovedToPositive { get; set; }
        public double? PercentageLegionellaPositiveTest { get; set; }
        public int? TestAlertRed { get; set; }
        public int? TestAlertYellow { get; set; }
        public WaterSafetyEnterprise()
        {
        }
        /// <summary>
        /// Leaves the positive, non-detect, no-test, moved-to-positive and alert fields null. Its
        /// arguments are non-nullable, so none of the properties it sets can end up null.
        /// </summary>
        public WaterSafetyEnterprise(int overall, TrendStatus trendStatus,  int totalHigh, int totalMed, int totalLow, int totalInactive,
           double percentHigh, double percentMed, double percentLow, double percentInactive)
        {
            TotalSitesOverall = overall;
            TrendStatus = trendStatus;
            TotalHigh = totalHigh; TotalMed = totalMed;
            TotalLow = totalLow;
            TotalInactive = totalInactive;
            PercentHigh = percentHigh;
            PercentMed = percentMed;
            PercentLow = percentLow;
            PercentInactive = percentInactive;
        }
        /// <summary>
        /// The percentage arguments here are int? and widen to double? on assignment, so 37 becomes
        /// 37.0. Fractional percentages cannot be passed through this overload, and a null argument
        /// stays null.
        /// </summary>
        public WaterSafetyEnterprise(int totalSitesOverall, TrendStatus trendStatus, int? totalHigh, int? totalMed, int? totalLow, int? totalInactive,
            int? percentageHigh, int? percentageMed, int? percentageLow, int? percentageInactive, int? totalPositive, int? totalNonDetect, int? totalNoTest, int? percentagePositive,
            int? percentageNonDetect, int? percentageNoTest, int? sitesMovedToPositive, int? percentageLegionellaPositiveTest, int? testAlertRed, int? testAlertYellow)
        {
            
            // Sets all twenty scalar properties from the arguments. The four lists keep their
            // empty initial values.
            TotalSitesOverall = totalSitesOverall;
            TrendStatus = trendStatus;
            TotalHigh = totalHigh;
            TotalMed = totalMed;
            TotalLow = totalLow;
            TotalInactive = totalInactive;
            PercentHigh = percentageHigh;
            PercentMed = percentageMed;
            PercentLow = percentageLow;
            PercentInactive = percentageInactive;
            TotalPositive = totalPositive;
            TotalNonDetect = totalNonDetect;
            TotalNoTest = totalNoTest;
            PercentagePositive = percentagePositive;
            PercentageNonDetect = percentageNonDetect;
            PercentageNoTest = percentageNoTest;
            SitesMovedToPositive = sitesMovedToPositive;
            PercentageLegionellaPositiveTest = percentageLegionellaPositiveTest;
            TestAlertRed = testAlertRed;
            TestAlertYellow = testAlertYellow;
        }
    }
}
