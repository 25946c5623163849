/*
 * Records whether water quality service is enabled for an asset and for its DAG or site, keyed by
 * context point id.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.WaterServices
{
    public class AssetServiceInfo
    {
        public long ContextPointId { get; set; }
        public ContextPointType ContextPointType { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public bool IsAssetLevelWQServiceEnabled { get; set; }
        public long DagId { get; set; }
        public bool IsDagOrSiteLevelWQServiceEnabled { get; set; }

        /// <summary>
        /// Sets every property except ContextPointType, which keeps the enum's zero value until it
        /// is assigned separately.
        /// </summary>
        public AssetServiceInfo(long contextPointId, int contextPointSubTypeId, bool isAssetLevelWQServiceEnabled, long dagId, bool isDagOrSiteLevelWQServiceEnabled)
        {
            ContextPointId = contextPointId;
            ContextPointSubTypeId = contextPointSubTypeId;
            IsAssetLevelWQServiceEnabled = isAssetLevelWQServiceEnabled;
            DagId = dagId;
            IsDagOrSiteLevelWQServiceEnabled = isDagOrSiteLevelWQServiceEnabled;
        }
    }
}
