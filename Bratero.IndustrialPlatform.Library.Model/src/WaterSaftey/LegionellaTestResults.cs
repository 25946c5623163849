/*
 * Groups counts and percentages of results into low, medium and high bands, plus per-test fields
 * such as sample date and CFU result. Nothing is computed here; callers fill every property, and
 * the percentages are whole numbers because they are int.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSaftey
{
    public class LegionellaTestResults
    {
        public int TotalLow { get; set; }
        public int TotalMedium { get; set; }
        public int TotalHigh { get; set; }
        public int PercentageLow { get; set; }
        public int PercentageMed { get; set; }
        public int PercentageHigh { get; set; }
        public int SitesMovedToLow { get; set; }
        public string Status { get; set; }
        public int TotalSitesOverall { get; set; }
        public int Trend { get; set; }
        public DateTime Duration { get; set; }
        public string TestId { get; set; }
        public DateTime DateSampled { get; set; }
        public int ResultCfu { get; set; }
        public int NoTest { get; set; }
        public int NonDetect { get; set; }
        public string TestAlerts { get; set; }
        public int Results100 { get; set; }
        public int Results99 { get; set; }
        public int Results1 { get; set; }
    }
    
}
