/*
 * Holds three ids, MappedToCpId, AssetLimitId and KpiExclusionId, and no logic.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    public class LimitDetail
    {
        public long MappedToCpId { get; set; }
        public long AssetLimitId { get; set; }
        public long KpiExclusionId { get; set; }

        public LimitDetail() { }
    }
}
