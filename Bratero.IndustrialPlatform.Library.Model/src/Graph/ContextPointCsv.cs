/*
 * Flattens one context point with its DAG, site and parent into a row of ids and display strings,
 * with the type name derived from the enum.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointCsv
    {
        public long DagId { get; set; }
        public string SiteName { get; set; }
        public long ParentId { get; set; }
        public string ParentName { get; set; }
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// Computed on read from ContextPointType; it has no setter, so it follows any change to
        /// the enum property.
        /// </summary>
        public string ContextPointTypeName { get { return ContextPointType.ToString(); } }
        public string ContextPointSubTypeName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string CategoryName { get; set; }
        public string ConfigurationStatus { get; set; }
        public string OperationalStatus { get; set; }
        public string ManagedStatus { get; set; }

        public ContextPointCsv()
        {

        }

        /// <summary>
        /// Fills the ids, names and type fields; CategoryName and the three status strings stay
        /// null unless set afterwards. The type id is cast to the enum without checking.
        /// </summary>
        public ContextPointCsv(long dagId, string siteName, long parentId, string parentName, long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName)
        {
            DagId = dagId;
            SiteName = siteName;
            ParentId = parentId;
            ParentName = parentName;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }
    }
}
