/*
 * Carrier for values received for a port: a required data source id, nullable ids for the port,
 * parent system, system, DagId, site and corporate account, plus SoldTo and ShipTo strings.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Model to hold port received data
    /// </summary>
    public class ContextPointPortLevelData
    {
        public long DataSourceId { get; set; }
        public long? AssetPortId { get; set; }
        public int? ContextPointType { get; set; }
        public long? ParentAssetSystemId { get; set; }
        public long? SystemId { get; set; }
        public long? DagId { get; set; }
        public long? SiteCpId { get; set; }
        public long? CorporateAccountCpId { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }

        public ContextPointPortLevelData()
        {

        }

        public ContextPointPortLevelData(long dataSourceId, long? assetPortId, int? contextPointType, long? parentAssetSystemId,
            long? systemId, long? dagId)
        {
            DataSourceId = dataSourceId;
            AssetPortId = assetPortId;
            ContextPointType = contextPointType;
            ParentAssetSystemId = parentAssetSystemId;
            SystemId = systemId;
            DagId = dagId;
        }

        /// <summary>
        /// Runs the six-value overload first for the port and hierarchy ids, then sets site,
        /// account, SoldTo and ShipTo; any null argument leaves its property null.
        /// </summary>
        public ContextPointPortLevelData(long dataSourceId, long? assetPortId, int? contextPointType, long? parentAssetSystemId,
            long? systemId, long? dagId, long? siteCpId, long? corporateAccountCpId, string soldTo, string shipTo)
            : this(dataSourceId, assetPortId, contextPointType, parentAssetSystemId, systemId, dagId)
        {
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            SoldTo = soldTo;
            ShipTo = shipTo;
        }

    }
}
