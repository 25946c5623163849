/*
 * Flat record of one descendant's place in the hierarchy: corporate, site and system ids with the
 * system name, then asset and port ids, names and types, and an active map count. Corporate, site
 * and system ids are non-nullable longs, while asset and port fields are nullable, so a row can
 * carry no asset or port at all.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DagDescendantsHierarchy
    {
        public long ContextPointId { get; set; }
        public long CorporateId { get; set; }
        public long SiteCpId { get; set; }
        public long SystemCpId { get; set; }
        public string SystemName { get; set; }
        public long? AssetCpId { get; set; }
        public string AssetName { get; set; }
        public int? AssetSubTypeId { get; set; }
        public long? PortCpId { get; set; }
        public string PortName { get; set; }
        public int? PortSubTypeId { get; set; }
        public int? AssetStatusTypeId { get; set; }
        public int ActiveMapCount { get; set; }
        public DagDescendantsHierarchy()
        { }

        /// <summary>
        /// Takes asset sub-type before asset status and copies each argument to the property of the
        /// same meaning. Both are int?, so swapped positional arguments compile and store the
        /// values under the wrong properties.
        /// </summary>
        public DagDescendantsHierarchy(long contextPointId, long corporateId, long siteCpId, long systemCpId,
                                     string systemName, long? assetCpId, string assetName, int? assetSubTypeId,
                                     int? assetStatusTypeId, long? portCpId, string portName, int? portSubTypeId, int activemapcount)
        {
            ContextPointId = contextPointId;
            CorporateId = corporateId;
            SiteCpId = siteCpId;
            SystemCpId = systemCpId;
            SystemName = systemName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetStatusTypeId = assetStatusTypeId;
            PortCpId = portCpId;
            PortName = portName;
            PortSubTypeId = portSubTypeId;
            // Lower-case parameter name, but it is assigned to the non-nullable ActiveMapCount.
            ActiveMapCount = activemapcount;

        }
    }
}
