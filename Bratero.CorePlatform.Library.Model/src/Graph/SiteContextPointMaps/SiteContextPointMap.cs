/*
 * Describes one context point's mapping within a site and DAG, carrying counts of assets and
 * datasources, how many of each are mapped, and a read-write flag. The full constructor turns a
 * raw type id into the ContextPointType enum. The two short constructors fill only identifying
 * ids, leaving names null, counts zero and the flag false.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph.SiteContextPointMaps
{
    public class SiteContextPointMap
    {
        public long DagId { get; set; }
        public string DagName { get; set; }
        public long SiteId { get; set; }
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// Gives the enum member's name, or just the number as text when the stored value matches
        /// no defined member.
        /// </summary>
        public string ContextPointTypePrettyName
        {
            get
            {
                return ContextPointType.ToString();
            }
        }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public int TotalAssets { get; set; }
        public int TotalAssetsMapped { get; set; }
        public int TotalDatasources { get; set; }
        public int TotalDatasourcesMapped { get; set; }
        public bool CanReadWrite { get; set; }
        public SiteContextPointMap() { }

        public SiteContextPointMap(
                long dagId,
                string dagName,
                long siteId,
                long contextPointId,
                string contextPointName,
                int contextPointTypeId,
                int contextPointSubTypeId,
                string contextPointSubTypeName,
                int totalAssets,
                int totalAssetsMapped,
                int totalDatasources,
                int totalDatasourcesMapped,
                bool canReadWrite
                )
        {
            DagId = dagId;
            DagName = dagName;
            SiteId = siteId;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            // The cast does not check the id, so a value outside the enum's defined members is
            // stored unchanged and later shows up as a number in ContextPointTypePrettyName.
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            TotalAssets = totalAssets;
            TotalAssetsMapped = totalAssetsMapped;
            TotalDatasources = totalDatasources;
            TotalDatasourcesMapped = totalDatasourcesMapped;
            CanReadWrite = canReadWrite;
        }

        /// <summary>
        /// Assigns every property explicitly, though each value matches the default it would
        /// already have; only the site and context point ids carry data.
        /// </summary>
        public SiteContextPointMap(long siteId, long contextPointId)
        {
            DagId = 0;
            DagName = null;
            SiteId = siteId;
            ContextPointId = contextPointId;
            ContextPointName = null;
            ContextPointType = default(ContextPointType);
            ContextPointSubTypeId = 0;
            ContextPointSubTypeName = null;
            TotalAssets = 0;
            TotalAssetsMapped = 0;
            TotalDatasources = 0;
            TotalDatasourcesMapped = 0;
            CanReadWrite = false;
        }

        /// <summary>
        /// Every other property keeps its default: null names, zero counts, false CanReadWrite and
        /// the enum's zero value.
        /// </summary>
        public SiteContextPointMap(long dagId, long siteId, long contextPointId)
        {
            DagId = dagId;
            SiteId = siteId;
            ContextPointId = contextPointId;
        }
    }
}
