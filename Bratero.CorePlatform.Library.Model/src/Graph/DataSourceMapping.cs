/*
 * Flat view of a data source's mapping to assets, ports, systems, sites and linked SIM or
 * equipment details, shaped for JSON through Newtonsoft. Each constructor fills a different subset
 * of properties, and the rest keep their defaults: 0 for ids, null for strings and lists,
 * DateTime.MinValue for non-nullable dates. Integer type and status ids are cast straight to the
 * context point enums. Out-of-range numbers are not rejected; the enum simply holds the raw value.
 * A derived class adds corporate account and site id for listing rows.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DataSourceMapping
    {
        public long DataSourceContextPointId { get; set; }
        public string DataSourceType { get; set; }
        public string DataSourceName { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? LatestMeasurementTakenDate { get; set; }
        public string SiteName { get; set; }
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }
        public string AssetSubTypeName { get; set; }
        /// <summary>
        /// Newtonsoft leaves this property out of serialized JSON and does not fill it during
        /// deserialization, though constructors still set it. The same applies to SystemId below.
        /// </summary>
        [JsonIgnore]
        public long PortCpId { get; set; }
        public string PortName { get; set; }
        /// <summary>
        /// Kept as a string rather than a number, so any formatting of the count is up to whoever
        /// sets it.
        /// </summary>
        public string MappedMeasurementCount { get; set; }
        [JsonIgnore]
        public long SystemId { get; set; }
        public string SystemName { get; set; }
        public ContextPointType AssetCpTypeId { get; set; }
        public int AssetCpSubTypeId { get; set; }
        public int PortCpSubTypeId { get; set; }
        public ContextPointStatusType AssetCpStatusType { get; set; }
        public string Iccid { get; set; }
        public string Imei { get; set; }
        public string Imsi { get; set; }
        public string MacAddress { get; set; }
        /// <summary>
        /// Non-nullable, unlike LatestMeasurementTakenDate, so an unset value shows as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastDataSourceMeasurement { get; set; }
        public string SimIpAddress { get; set; }
        public long SimCpId { get; set; }
        public string DeviceType { get; set; }
        public string Carrier { get; set; }
        public ContextPointStatusType DataSourceCpStatusTypeId { get; set; }
        /// <summary>
        /// Not initialised by any constructor. Callers must create the list before adding to it.
        /// </summary>
        public List<Dictionary<string, string>> MappedAsset { get; set; }
        public int ServiceTypeId { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// Spelled as it stands and set only by the equipment/SIM constructor.
        /// </summary>
        public long EquipmetCpId { get; set; }
        public ContextPointStatusType EquipmentStatus { get; set; }
        public string EquipmentName { get; set; }
        public string DatasourceSystemName { get; set; }

        public string DatasourceSoldToShipTo { get; set; }


        /// <summary>
        /// Mapping row for an asset and port under a system. The type and status ids are cast to
        /// their enums without range checks.
        /// </summary>
        public DataSourceMapping(long dataSourceCpId, long assetId, string assetName, long portId, string portName, long systemId, string systemName, int assetCpTypeId, int assetCpSubTypeId, int assetCpStatusTypeId)
        {
            DataSourceContextPointId = dataSourceCpId;
            AssetCpId = assetId;
            AssetName = assetName;
            PortCpId = portId;
            PortName = portName;
            SystemId = systemId;
            SystemName = systemName;
            AssetCpTypeId = (ContextPointType)assetCpTypeId;
            AssetCpSubTypeId = assetCpSubTypeId;
            AssetCpStatusType = (ContextPointStatusType)assetCpStatusTypeId;

        }
        /// <summary>
        /// Takes the asset id first and the data source id third, unlike the other id-based
        /// overloads that start with the data source id. All three are longs, so a wrong order
        /// compiles.
        /// </summary>
        public DataSourceMapping(long assetId, long portId, long dataSourceCpId, int portCpSubTypeId)
        {
            DataSourceContextPointId = dataSourceCpId;
            AssetCpId = assetId;
            PortCpId = portId;
            PortCpSubTypeId = portCpSubTypeId;

        }

        public DataSourceMapping() { }

        /// <summary>
        /// Same ids as the overload above in a different order, plus the data source type and the
        /// asset sub-type.
        /// </summary>
        public DataSourceMapping(long dataSourceCpId, string dataSourceType, long assetCpId, long portCpId, int assetCpSubTypeId, int portCpSubTypeId)
        {
            DataSourceContextPointId = dataSourceCpId;
            AssetCpId = assetCpId;
            PortCpId = portCpId;
            DataSourceType = dataSourceType;
            AssetCpSubTypeId = assetCpSubTypeId;
            PortCpSubTypeId = portCpSubTypeId;
        }

        /// <summary>
        /// Equipment and SIM view. The equipment status int is cast to the status enum, and no
        /// asset, port or system fields are set.
        /// </summary>
        public DataSourceMapping(int equipmentstatus, string iccid, string imsi, string macAddress, string dataSourceType, long simCpId, string deviceType, long equipmetCpId, string equipmentName, long dataSourceContextPointId)
        {
            EquipmentStatus = (ContextPointStatusType)equipmentstatus;
            Iccid = iccid;
            Imsi = imsi;
            MacAddress = macAddress;
            DataSourceType = dataSourceType;
            SimCpId = simCpId;
            DeviceType = deviceType;
            EquipmetCpId = equipmetCpId;
            EquipmentName = equipmentName;
            DataSourceContextPointId = dataSourceContextPointId;
        }

        /// <summary>
        /// Service-type view linking one asset to one data source by id and name.
        /// </summary>
        public DataSourceMapping(int serviceTypeId, long assetCpId, string assetName, long dataSourceCpId, string dataSourceName)
        {
            ServiceTypeId = serviceTypeId;
            AssetCpId = assetCpId;
            AssetName = assetName;
            DataSourceContextPointId = dataSourceCpId;
            DataSourceName = dataSourceName;
        }

        /// <summary>
        /// Sets no ids at all, so DataSourceContextPointId, AssetCpId and PortCpId stay 0.
        /// </summary>
        public DataSourceMapping(string assetName, string assetSubTypeName, string siteName, string serialNumber)
        {
            AssetName = assetName;
            AssetSubTypeName = assetSubTypeName;
            SiteName = siteName;
            SerialNumber = serialNumber;
        }
    }

    /// <summary>
    /// Adds corporate account and site id to the base mapping. Its constructors run the empty base
    /// constructor first and then set inherited fields directly.
    /// </summary>
    public class DataSourceMappings : DataSourceMapping
    {
        public long CorporateAcctContextpointId { get; set; }
        public string CorporateAcctName { get; set; }
        public long SiteId { get; set; }

        public DataSourceMappings() { }

        /// <summary>
        /// Fills SiteName, SerialNumber and SystemName on the base. All other base properties keep
        /// their defaults.
        /// </summary>
        public DataSourceMappings(long corporateAcctContextpointId, string corporateAcctName, long siteId, string siteName, string serialNumber,string systemName)
        {
            CorporateAcctContextpointId = corporateAcctContextpointId;
            CorporateAcctName = corporateAcctName;
            SiteId = siteId;
            SiteName = siteName;
            SerialNumber = serialNumber;
            SystemName = systemName;
        }
    }
}
