/*
 * Carries one alarm-related row that places a point in its chain of corporate account, site, DAG,
 * system, asset and port, with optional measurement details. The identifier and name members for
 * site, DAG, system, asset and port are inherited from DagDescendantEntity. This class adds the
 * account, asset type and measurement members. Each constructor fills a different subset of
 * members, and whatever a constructor skips keeps its type default: 0 for numbers, null for
 * strings and int?. Callers must know which constructor built an object before trusting any field.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AlarmContextPointData : DagDescendantEntity
    {
        public long CorporateAccountCpId { get; set; }
        public string CorporateAccountName { get; set; }
        public int? CdmSiteKey { get; set; }
        public string SalesAccount { get; set; }
        public string DagName { get; set; }
        public int AssetTypeId { get; set; }
        public string AssetType { get; set; }
        public long MeasurementId { get; set; }
        public short InstanceId { get; set; }
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public string DatasourceMsrTag { get; set; }
        public long PortMeasurementInstanceId { get; set; }
        public long DatasourceMeasurementInstanceId { get; set; }
        public long CalculatedMeasurementInstanceId { get; set; }
        public string CalculatedMsrTag { get; set; }
        public string DisplayName { get; set; }
        public AlarmContextPointData() { }
        /// <summary>
        /// Fills the hierarchy down to the port, along with SalesAccount and DagName. It leaves
        /// AssetType, DisplayName and every measurement, instance and tag member at their defaults.
        /// </summary>
        public AlarmContextPointData(long corporateAccountCpId, string corporateAccountName, long siteCpId, string siteName, int? cdmSiteKey, string salesAccount, long dagId, string dagName,
            long systemCpId, string systemName, long assetCpId, string assetName, int assetTypeId,
            long portCpId, string portName)
        {
            CorporateAccountCpId = corporateAccountCpId;
            CorporateAccountName = corporateAccountName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            CdmSiteKey = cdmSiteKey;
            SalesAccount = salesAccount;
            DagId = dagId;
            DagName = dagName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            AssetCpId = assetCpId;
            AssetTypeId = assetTypeId;
            AssetName = assetName;
            PortCpId = portCpId;
            PortName = portName;
        }
        /// <summary>
        /// Fills the hierarchy along with the measurement, instance and tag members. It does not
        /// set SalesAccount or DagName, so those stay null. Take care with the parameter order:
        /// assetTypeId comes before assetType, instanceId comes after stuiId, and dagId is last.
        /// Because many neighbouring parameters are long, a misplaced argument still compiles.
        /// </summary>
        public AlarmContextPointData(long corporateAccountCpId, string corporateAccountName, long siteCpId, string siteName, int? cdmSiteKey,
            long systemCpId, string systemName, long assetCpId, string assetName,
            int assetTypeId, string assetType, long portCpId, string portName, string displayName, long measurementid, short stuiTypeId, int stuiId, short instanceId,
            string datasourceMsrTag, long portMeasurementInstanceId, long datasourceMeasurementInstanceId, long calculatedMeasurementInstanceId,
            string calculatedMsrTag, long dagId)
        {
            CorporateAccountCpId = corporateAccountCpId;
            CorporateAccountName = corporateAccountName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            CdmSiteKey = cdmSiteKey;
            SystemCpId = systemCpId;
            SystemName = systemName;
            AssetCpId = assetCpId;
            AssetTypeId = assetTypeId;
            AssetType = assetType;
            AssetName = assetName;
            PortCpId = portCpId;
            PortName = portName;
            DisplayName = displayName;
            // The parameter is spelled measurementid in lower case, so named arguments must use
            // that spelling.
            MeasurementId = measurementid;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            InstanceId = instanceId;
            DatasourceMsrTag = datasourceMsrTag;
            PortMeasurementInstanceId = portMeasurementInstanceId;
            DatasourceMeasurementInstanceId = datasourceMeasurementInstanceId;
            CalculatedMeasurementInstanceId = calculatedMeasurementInstanceId;
            CalculatedMsrTag = calculatedMsrTag;
            DagId = dagId;
        }
        /// <summary>
        /// Sets only the account, site and DAG members. System, asset, port and measurement members
        /// stay at 0 or null.
        /// </summary>
        public AlarmContextPointData(long corporateAccountCpId, string corporateAccountName, long siteCpId, string siteName, long dagId, string dagName)
        {
            CorporateAccountCpId = corporateAccountCpId;
            CorporateAccountName = corporateAccountName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            DagId = dagId;
            DagName = dagName;
        }
    }
}
