/*
 * Extends the lite dag descendant record with optional group, system, asset, port and
 * measurement-point details and a typed asset status. The 21-argument and 24-argument constructors
 * pass the first ten arguments to the base and differ only in the three measurement-point fields.
 * The six-argument constructor fills just the base's own id, name and types plus the group.
 * AssetStatusType is derived from the status id only inside the two long constructors. Assigning
 * AssetStatusTypeId later through its setter does not update AssetStatusType.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class DagDescendantEntity : DagDescendantEntityLite
    {
        public long? AssetCpId { get; set; }
        public string AssetName { get; set; }
        public int? AssetSubTypeId { get; set; }
        public int? AssetStatusTypeId { get; set; }
        public long? PortCpId { get; set; }
        public string PortName { get; set; }
        public int? PortSubTypeId { get; set; }
        public long? MeasurementPointCpId { get; set; }
        public string MeasurementPointName { get; set; }
        public int? MeasurementPointSubTypeId { get; set; }

        /// <summary>
        /// Newtonsoft leaves this enum out of JSON, so the status reaches JSON only as the
        /// AssetStatusTypePrettyName string. After deserialization this property stays at its
        /// default value.
        /// </summary>
        [JsonIgnore]
        public ContextPointStatusType AssetStatusType { get; set; }

        /// <summary>
        /// Enum ToString gives the member name. An id with no matching member gives its number as
        /// text, e.g. 7 becomes "7".
        /// </summary>
        public string AssetStatusTypePrettyName
        {
            get { return AssetStatusType.ToString(); }
        }

        public long? GroupCpId { get; set; }
        public string GroupName { get; set; }

        public long? SystemCpId { get; set; }
        public string SystemName { get; set; }
        public DagDescendantEntity() { }

        /// <summary>
        /// Parameter order differs from property order: group and system come before asset, and
        /// assetStatusTypeId comes before assetSubTypeId. Check positions when calling.
        /// </summary>
        public DagDescendantEntity(long dagId, long dagDescendantCpId, string dagDescendantName, int dagDescendantTypeId, int dagDescendantSubTypeId, long siteCpId, string siteName, long corpAcctCpId, string corpAcctName, int activeMapCount, long? groupCpId, string groupName, long? systemCpId, string systemName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, long? portCpId, string portName, int? portSubTypeId)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId, siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount)

        {
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            PortCpId = portCpId;
            PortName = portName;
            PortSubTypeId = portSubTypeId;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            // A null status id is mapped to 0 before the cast, so null yields
            // (ContextPointStatusType)0 rather than an error. The cast does no range check.
            AssetStatusType = (ContextPointStatusType)(assetStatusTypeId ?? 0);
        }

        /// <summary>
        /// Uses the four-argument base constructor, so DagId, site, corporate account,
        /// ActiveMapCount and every asset and port field stay at 0 or null. AssetStatusType stays
        /// at its default value.
        /// </summary>
        public DagDescendantEntity(long groupId, string groupName, long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId) : base(
            contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
            GroupCpId = groupId;
            GroupName = groupName;
        }

        /// <summary>
        ///     <para>Entity Name - DagDescendantEntity</para>
        ///     <para>Type - referential</para>
        ///     <para>DB table / sp type - sp_get_dagDescendants</para>
        ///     <para>Description - Dag Descendants</para>
        /// </summary>
        public DagDescendantEntity(long dagId, long dagDescendantCpId, string dagDescendantName, int dagDescendantTypeId, int dagDescendantSubTypeId, long siteCpId, string siteName, long corpAcctCpId, string corpAcctName, int activeMapCount, long? groupCpId, string groupName, long? systemCpId, string systemName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, long? portCpId, string portName, int? portSubTypeId, long? measurementPointCpId, string measurementPointName, int? measurementPointSubTypeId)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId, siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount)
        {
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            PortCpId = portCpId;
            PortName = portName;
            PortSubTypeId = portSubTypeId;
            // These three measurement-point assignments are the only difference from the
            // 21-argument constructor, which leaves them null.
            MeasurementPointCpId = measurementPointCpId;
            MeasurementPointName = measurementPointName;
            MeasurementPointSubTypeId = measurementPointSubTypeId;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            AssetStatusType = (ContextPointStatusType)(assetStatusTypeId ?? 0);
        }
    }
}
