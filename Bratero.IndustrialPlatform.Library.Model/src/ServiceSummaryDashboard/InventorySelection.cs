/*
 * Inventory options for one context point: a slug-feed flag with an optional slug count, an
 * optional target usage type and value, and an optional flag for showing multiple data sources.
 */
using Bratero.IndustrialPlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class InventorySelection
    {
        public long ContextPointId { get; set; }
        public bool IsSlugFeed { get; set; }
        public int? NumberOfSlugs { get; set; }
        public InventoryTargetUsageType? TargetUsageTypeId { get; set; }
        public double? TargetUsage { get; set; }
        public bool? ShowMultipleDatasources { get; set; }
    }
}
