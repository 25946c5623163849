/*
 * Bundles enabled system types, WqRygThreshold entries and distribution ranges for a quality
 * overview. Only DistributionRanges starts as an empty list. After the parameterless constructor,
 * EnabledSystemTypes and RygThresholds are null, and the three-argument constructor stores each
 * argument as given.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqOverviewSetting
    {
        public WqEnabledSystemType EnabledSystemTypes { get; set; }
        public List<WqRygThreshold> RygThresholds { get; set; } 
        public List<WqDistributionRange> DistributionRanges { get; set; } = new List<WqDistributionRange>();


        public WqOverviewSetting()
        {
        }

        public WqOverviewSetting(WqEnabledSystemType enabledSystemTypes, List<WqRygThreshold> rygThresholds, List<WqDistributionRange> distributionRanges)
        {
            EnabledSystemTypes = enabledSystemTypes;
            RygThresholds = rygThresholds;
            DistributionRanges = distributionRanges;
        }
    }
}
