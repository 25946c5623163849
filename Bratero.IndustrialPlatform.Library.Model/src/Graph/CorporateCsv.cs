using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// One flat export row covering the account, site, area, system, asset, port, data source and
    /// measurement. Each constructor fills only its own subset of fields; every other field keeps
    /// its default value.
    /// </summary>
    public class CorporateCsv
    {
        /// <summary>
        /// Corporate Account Name
        /// </summary>
        public string CorporateAccountName { get; set; }

        /// <summary>
        /// Sold To Ship To Account Name
        /// </summary>
        public string SoldToShipTo { get; set; }


        /// <summary>
        /// Site Name
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Site ID
        /// </summary>
        public long SiteID { get; set; }

        /// <summary>
        /// Customer Area Type
        /// </summary>
        public string CustomerAreaType { get; set; }

        /// <summary>
        /// Customer Area Name
        /// </summary>
        public string CustomerAreaName { get; set; }


        /// <summary>
        /// Customer SubArea Type
        /// </summary>
        public string CustomerSubAreaType { get; set; }

        /// <summary>
        /// Customer Sub Area Name
        /// </summary>
        public string CustomerSubAreaName { get; set; }

        /// <summary>
        /// System Id
        /// </summary>
        public long SystemId { get; set; }

        /// <summary>
        /// System Type
        /// </summary>
        public string SystemType { get; set; }

        /// <summary>
        /// System Name
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Asset Id
        /// </summary>
        public long AssetId { get; set; }

        /// <summary>
        /// Asset Type
        /// </summary>
        public string AssetType { get; set; }

        /// <summary>
        /// Asset Name
        /// </summary>
        public string AssetName { get; set; }
        /// <summary>
        /// Asset sub type id
        /// </summary>
        public int AssetsubTypeId { get; set; }
        /// <summary>
        /// SubAsset Id
        /// </summary>
        public long SubAssetId { get; set; }
        
        /// <summary>
        /// Asset Type Id
        /// </summary>
        public long AssetTypeId { get; set; }


        /// <summary>
        /// Sub Asset Type
        /// </summary>
        public string SubAssetType { get; set; }

        /// <summary>
        /// SubAsset Name
        /// </summary>
        public string SubAssetName { get; set; }

        /// <summary>
        /// Sub Asset Sub Type
        /// </summary>
        public int SubAssetSubTypeId { get; set; }

        /// <summary>
        /// Asset Port Id
        /// </summary>
        public long AssetPortId { get; set; }


        /// <summary>
        /// Configuration Status
        /// </summary>
        public string ConfigurationStatus { get; set; }

        /// <summary>
        /// Operational Status
        /// </summary>
        public string OperationalStatus { get; set; }

        /// <summary>
        /// Managed Status
        /// </summary>
        public string ManagedStatus { get; set; }


        /// <summary>
        /// Asset Port Name
        /// </summary>
        public string AssetPortName { get; set; }

        /// <summary>
        /// DataSource Mapped
        /// </summary>
        public string DataSourceMapped { get; set; }

        /// <summary>
        /// Data Source Type
        /// </summary>
        public int DataSourceTypeId { get; set; }


        /// <summary>
        /// Data Source Sub Type Name
        /// </summary>
        public string DataSourceSubTypeName { get; set; }
        
        /// <summary>
        /// Data Source Sub Type
        /// </summary>
        public int DataSourceSubTypeId { get; set; }

        /// <summary>
        /// Measurement Name
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Measurement Id
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// HighLimit Type
        /// </summary>
        public string LimitType { get; set; }

        /// <summary>
        /// Target
        /// </summary>
        public double? Target { get; set; }

        /// <summary>
        /// Low Limit
        /// </summary>
        public double? LowerLimit { get; set; }

        /// <summary>
        /// Upper Limit
        /// </summary>
        public double? HighLimit { get; set; }

        /// <summary>
        /// Defination Id
        /// </summary>
        public string DefinationId { get; set; }

        /// <summary>
        /// Data Source Id
        /// </summary>
        public long DagId { get; set; }

        /// <summary>
        /// Measurement Instance Id
        /// </summary>
        public int StuiId { get; set; }

        /// <summary>
        /// Measurement Instance Type Id
        /// </summary>
        public int StuiTypeId { get; set; }

        /// <summary>
        /// Datasource Instance Id
        /// </summary>
        public int InstanceId { get; set; }

        /// <summary>
        /// Source Type
        /// </summary>
        public string SourceType { get; set; }

        /// <summary>
        /// Source Type Flag Used For Limits Config
        /// </summary>
        public bool SourceTypeFlag { get; set; }

        /// <summary>
        /// Constructor for Limits Configuration
        /// </summary>
        /// <param name="customerAreaType"></param>
        /// <param name="customerAreaName"></param>
        /// <param name="customerSubAreaType"></param>
        /// <param name="customerSubAreaName"></param>
        /// <param name="systemId"></param>
        public CorporateCsv(string customerAreaType, string customerAreaName, string customerSubAreaType, string customerSubAreaName,
                                        long systemId)
        {
            // Only the area and system fields are set here; all other values stay null or zero.
            CustomerAreaType = customerAreaType;
            CustomerAreaName = customerAreaName;
            CustomerSubAreaType = customerSubAreaType;
            CustomerSubAreaName = customerSubAreaName;
            SystemId = systemId;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dagId"></param>
        /// <param name="corporateAccountName"></param>
        /// <param name="soldToShipTo"></param>
        /// <param name="siteName"></param>
        /// <param name="siteId"></param>
        /// <param name="systemId"></param>
        /// <param name="systemType"></param>
        /// <param name="systemName"></param>
        /// <param name="assetId"></param>
        /// <param name="assetType"></param>
        /// <param name="assetName"></param>
        /// <param name="assetsubTypeId"></param>
        /// <param name="subAssetId"></param>
        /// <param name="subAssetType"></param>
        /// <param name="subAssetName"></param>
        /// <param name="subAssetSubTypeId"></param>
        /// <param name="assetPortId"></param>
        /// <param name="assetPortName"></param>
        /// <param name="dataSourceMapped"></param>
        /// <param name="dataSourceTypeId"></param>
        /// <param name="dataSourceSubTypeId"></param>
        /// <param name="dataSourceSubTypeName"></param>
        /// <param name="measurementName"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiId"></param>
        /// <param name="stuiTypeId"></param>
        /// <param name="instanceId"></param>
        public CorporateCsv(long dagId, string corporateAccountName, string soldToShipTo, string siteName, long siteId,
                            long systemId, string systemType, string systemName, long assetId, string assetType,
                            string assetName, int assetsubTypeId, long subAssetId, string subAssetType, string subAssetName,
                            int subAssetSubTypeId, long assetPortId, string assetPortName, string dataSourceMapped,
                            int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceSubTypeName, string measurementName,
                            long measurementId, int stuiId, short stuiTypeId, short instanceId)
        {
            // Limit-related fields (LimitType, Target, LowerLimit, HighLimit, DefinationId,
            // SourceType and its flag) are not set here and are left for the caller to fill.
            DagId = dagId;
            CorporateAccountName = corporateAccountName;
            SoldToShipTo = soldToShipTo;
            SiteName = siteName;
            SiteID = siteId;
            SystemId = systemId;
            SystemType = systemType;
            SystemName = systemName;
            AssetId = assetId;
            AssetType = assetType;
            AssetName = assetName;
            AssetsubTypeId = assetsubTypeId;
            SubAssetId = subAssetId;
            SubAssetType = subAssetType;
            SubAssetName = subAssetName;
            SubAssetSubTypeId = subAssetSubTypeId;
            AssetPortId = assetPortId;
            AssetPortName = assetPortName;
            DataSourceMapped = dataSourceMapped;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementName = measurementName;
            MeasurementId = measurementId;
            StuiId = stuiId;
            // The short arguments widen to int without loss.
            StuiTypeId = stuiTypeId;
            InstanceId = instanceId;
        }

        public CorporateCsv() { }
    }
}
