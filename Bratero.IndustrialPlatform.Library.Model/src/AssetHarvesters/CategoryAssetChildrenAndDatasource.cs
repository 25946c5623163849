using Bratero.IndustrialPlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the category asset groups and datasource.
    /// </summary>
    public class CategoryAssetChildrenAndDatasource
    {
        /// <summary>
        /// Gets or sets the asset cpId.
        /// </summary>
        /// <value>
        /// The asset cpId.
        /// </value>
        public long AssetCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        public string AssetName { get; set; }

        /// <summary>
        /// Gets or sets the asset context point status type id.
        /// </summary>
        /// <value>
        /// The asset context point status type id.
        /// </value>
        public int AssetStatusTypeId { get; set; }

        /// <summary>
        /// Gets ot sets the asset context point type id.
        /// </summary>
        /// <value>
        /// The asset context point type id.
        /// </value>
        public int? AssetTypeId { get; set; }

        /// <summary>
        /// Gets or sets the asset context point sub type id.
        /// </summary>
        /// <value>
        /// The asset context point sub type id.
        /// </value>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset context point sub type.
        /// </summary>
        /// <value>
        /// The name of the asset context point sub type.
        /// </value>
        public string AssetSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the group identifier.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        public long GroupId { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public long SystemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        public string SystemName { get; set; }

        /// <summary>
        /// Is asset mapped
        /// </summary>
        public bool IsAssetMapped { get; set; }

        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        public long CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        /// <value>
        /// The name of the category.
        /// </value>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the is visible in primary harvester flag.
        /// </summary>
        /// <value>
        /// The is visible in primary harvester flag.
        /// </value>
        public bool IsVisibleInHarvester { get; set; } 

        /// <summary>
        /// Gets or sets the sub category identifier.
        /// </summary>
        /// <value>
        /// The sub category identifier.
        /// </value>
        public long? SubCategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the sub category.
        /// </summary>
        /// <value>
        /// The name of the sub category.
        /// </value>
        public string SubCategoryName { get; set; }

        /// <summary>
        /// Gets or sets the port cpId.
        /// </summary>
        /// <value>
        /// The port cpId.
        /// </value>
        public long PortCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the port.
        /// </summary>
        /// <value>
        /// The name of the port.
        /// </value>
        public string PortName { get; set; }

        /// <summary>
        /// Gets or sets the port context point type id.
        /// </summary>
        /// <value>
        /// The port context point type id.
        /// </value>
        public int PortTypeId { get; set; }

        /// <summary>
        /// Gets ot sets the port context point sub type id.
        /// </summary>
        /// <value>
        /// The port context point sub type id.
        /// </value>
        public int PortSubTypeId { get; set; }

        /// <summary>
        /// Gets ot sets the port context point sub type name.
        /// </summary>
        /// <value>
        /// The port context point sub type name.
        /// </value>
        public string PortSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the measurement point cpId.
        /// </summary>
        public long MeasurementPointCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement point.
        /// </summary>
        /// <value>
        /// The name of the measurement point.
        /// </value>
        public string MeasurementPointName { get; set; }

        /// <summary>
        /// Gets or sets the measurement point context point type id.
        /// </summary>
        /// <value>
        /// The measurement point context point type id.
        /// </value>
        public int MeasurementPointTypeId { get; set; }

        /// <summary>
        /// Gets ot sets the measurement point context point sub type id.
        /// </summary>
        /// <value>
        /// The measurement point context point sub type id.
        /// </value>
        public int MeasurementPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the measurement point context point sub type name.
        /// </summary>
        /// <value>
        /// The measurement point context point sub type name.
        /// </value>
        public string MeasurementPointSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the datasource cpId.
        /// </summary>
        /// <value>
        /// The datasource cpId.
        /// </value>
        public long? DatasourceCpId { get; set; }

        /// <summary>
        /// Gets or sets the datasource context point.
        /// </summary>
        /// <value>
        /// The datasource context point.
        /// </value>
        public string DatasourceName { get; set; }

        /// <summary>
        /// Gets or sets the datasource context point type id.
        /// </summary>
        /// <value>
        /// The datasource context point type id.
        /// </value>
        public int? DatasourceTypeId { get; set; }

        /// <summary>
        /// Gets or sets the datasource context point sub type id.
        /// </summary>
        /// <value>
        /// The datasource context point sub type id.
        /// </value>
        public int? DatasourceSubTypeId { get; set; }

        /// <summary>
        /// Gets ot sets the datasource context point sub type name.
        /// </summary>
        /// <value>
        /// The datasource context point sub type name.
        /// </value>
        public string DatasourceSubTypeName { get; set; }

        /// <summary>
        /// Get or Sets Datasource model number
        /// </summary>
        public string DatasourceModelNumber { get; set; }

        /// <summary>
        /// Gets or sets the measurements.
        /// </summary>
        /// <value>
        /// The measurements.
        /// </value>
        public string Measurements { get; set; }

        /// <summary>
        /// Gets or sets the count of measurements for a asset.
        /// </summary>
        /// <value>
        /// The count of measurements for a asset.
        /// </value>
        public int MeasurementCount { get; set; }

        /// <summary>
        /// Gets or sets the area type name.
        /// </summary>
        /// <value>
        /// The area type name.
        /// </value>
        public string AreaTypeName { get; set; }

        /// <summary>
        /// Get or sets the Orphan or No Orphan state of the asset.
        /// </summary>
        public int IsLast6MonthActive { get; set; }

        /// <summary>
        /// Gets or sets the count of ports in the asset
        /// </summary>
        public int CountOfPortsInAsset { get; set; }

        /// <summary>
        /// Gets or sets the measurement created on date.
        /// </summary>
        public DateTime? MeasurementCreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the last reading received on date.
        /// </summary>
        public DateTime? LastReadingReceivedOn { get; set; }

        /// <summary>
        /// Gets or sets the data source identifier.
        /// </summary>
        public string DataSourceIdentifier { get; set; }

        /// <summary>
        /// Get or Sets flag to Identify the Waterwatch asset.
        /// </summary>
        public bool IsWaterWatchCreatedAsset { get; set; }

        /// <summary>
        /// Gets or sets the Source application of the asset.
        /// </summary>
        public int SourceApplication { get; set; }

        /// <summary>
        /// Gets or sets the Origin type of the asset.
        /// </summary>
        public int OriginType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        public CategoryAssetChildrenAndDatasource()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="assetCpId">The asset identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="assetStatusTypeId">The asset context point status type identifier.</param>
        /// <param name="assetSubTypeId">The asset context point sub type identifier.</param>
        /// <param name="assetSubTypeName">Name of the asset context point sub type.</param>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="isAssetMapped">if set to <c>true</c> [is asset mapped].</param>
        /// <param name="portCpId">The port identifier.</param>
        /// <param name="portSubTypeId">The port context point sub type identifier.</param>
        /// <param name="portName">Name of the port.</param>
        /// <param name="portSubTypeName">Name of the port context point sub type.</param>
        /// <param name="datasourceCpId">The datasource identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The datasource context point type identifier.</param>
        /// <param name="datasourceSubTypeId">The datasource context point sub type identifier.</param>
        /// <param name="datasourceSubTypeName">Name of the datasource context point sub type.</param>
        /// <param name="measurements">The measurements.</param>
        /// <param name="areaTypeName">The area type Name</param>
        /// <param name="isLast6MonthActive">Is orphan asset</param>
        /// <param name="isWaterWatchCreatedAsset">IS waterwatch asset</param>
        public CategoryAssetChildrenAndDatasource(long categoryId, string categoryName, long? subCategoryId, string subCategoryName, long assetCpId, string assetName,
          int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, long groupId, string groupName, string areaTypeName, long systemId, string systemName, bool isAssetMapped, long portCpId,
          int portSubTypeId, string portName, string portSubTypeName, long? datasourceCpId, string datasourceName,
          int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName,int measurementCount, string measurements, int isLast6MonthActive, bool isWaterWatchCreatedAsset)
        {
            // PortTypeId and every measurement point field are left at their defaults, and
            // AssetTypeId is left null.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            GroupId = groupId;
            GroupName = groupName;
            AreaTypeName = areaTypeName;
            SystemId = systemId;
            SystemName = systemName;
            IsAssetMapped = isAssetMapped;
            PortCpId = portCpId;
            PortSubTypeId = portSubTypeId;
            PortName = portName;
            PortSubTypeName = portSubTypeName;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
            Measurements = measurements;
            MeasurementCount = measurementCount;
            // IsLast6MonthActive is an int flag, not a bool, and this class does not define what
            // each value means.
            IsLast6MonthActive = isLast6MonthActive;
            IsWaterWatchCreatedAsset = isWaterWatchCreatedAsset;
        }

        /// <summary>
        /// Same as the constructor above but without any port fields, so PortCpId stays at 0 and
        /// PortName stays null.
        /// </summary>
        public CategoryAssetChildrenAndDatasource(long categoryId, string categoryName, long? subCategoryId, string subCategoryName, long assetCpId, string assetName,
            int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, long groupId, string groupName, string areaTypeName, long systemId, string systemName, bool isAssetMapped,
            long? datasourceCpId, string datasourceName,
            int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName, int measurementCount, string measurements, int isLast6MonthActive, bool isWaterWatchCreatedAsset)
        {
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            GroupId = groupId;
            GroupName = groupName;
            AreaTypeName = areaTypeName;
            SystemId = systemId;
            SystemName = systemName;
            IsAssetMapped = isAssetMapped;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
            Measurements = measurements;
            MeasurementCount = measurementCount;
            IsLast6MonthActive = isLast6MonthActive;
            IsWaterWatchCreatedAsset = isWaterWatchCreatedAsset;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="assetCpId">The asset identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="assetStatusTypeId">The asset context point status type identifier.</param>
        /// <param name="assetSubTypeId">The asset context point sub type identifier.</param>
        /// <param name="assetSubTypeName">Name of the asset context point sub type.</param>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="isAssetMapped">if set to <c>true</c> [is asset mapped].</param>
        /// <param name="portCpId">The port identifier.</param>
        /// <param name="portSubTypeId">The port context point sub type identifier.</param>
        /// <param name="portName">Name of the port.</param>
        /// <param name="portSubTypeName">Name of the port context point sub type.</param>
        /// <param name="measurementPointCpId">The measurement point identifier.</param>
        /// <param name="measurementPointSubTypeId">The measurement point context point sub type identifier.</param>
        /// <param name="measurementPointName">Name of the measurement point.</param>
        /// <param name="measurementPointSubTypeName">Name of the measurement point context point sub type.</param>
        /// <param name="measurementPointTypeId">The measurement point context point type identifier.</param>
        /// <param name="datasourceCpId">The datasource identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The datasource context point type identifier.</param>
        /// <param name="datasourceSubTypeId">The datasource context point sub type identifier.</param>
        /// <param name="datasourceSubTypeName">Name of the datasource context point sub type.</param>
        /// <param name="measurements">The measurements.</param>
        /// <param name="areaTypeName">The area type Name</param>
        /// <param name="isLast6MonthActive">Is orphan asset</param>
        /// <param name="measurementCreatedOn">Measurement Created on</param>
        /// <param name="isWaterWatchCreatedAsset">If asset created via waterwatch</param>
        public CategoryAssetChildrenAndDatasource(long categoryId, string categoryName, long? subCategoryId, string subCategoryName, long assetCpId, string assetName,
           int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, long groupId, string groupName, string areaTypeName, long systemId, string systemName, bool isAssetMapped, long portCpId,
           int portSubTypeId, string portName, string portSubTypeName, long measurementPointCpId, int measurementPointSubTypeId, string measurementPointName, string measurementPointSubTypeName,
           int measurementPointTypeId, long? datasourceCpId, string datasourceName, int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName, int measurementCount,
           string measurements, int isLast6MonthActive, DateTime? measurementCreatedOn, bool isWaterWatchCreatedAsset)
        {
            // PortTypeId is the only port or measurement point field this overload leaves unset.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            GroupId = groupId;
            GroupName = groupName;
            AreaTypeName = areaTypeName;
            SystemId = systemId;
            SystemName = systemName;
            IsAssetMapped = isAssetMapped;
            PortCpId = portCpId;
            PortSubTypeId = portSubTypeId;
            PortName = portName;
            PortSubTypeName = portSubTypeName;
            MeasurementPointCpId = measurementPointCpId;
            MeasurementPointSubTypeId = measurementPointSubTypeId;
            MeasurementPointName = measurementPointName;
            MeasurementPointSubTypeName = measurementPointSubTypeName;
            MeasurementPointTypeId = measurementPointTypeId;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
            Measurements = measurements;
            MeasurementCount = measurementCount;
            IsLast6MonthActive = isLast6MonthActive;
            // SourceApplication and OriginType stay at 0 in this overload.
            MeasurementCreatedOn = measurementCreatedOn;
            IsWaterWatchCreatedAsset = isWaterWatchCreatedAsset;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        /// <param name="assetCpid">The asset identifier.</param>
        /// <param name="assetname">The assetname.</param>
        /// <param name="dataSourceCpid">The data source cpid.</param>
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <param name="dataSourceTypeId">The data source type identifier.</param>
        /// <param name="dataSourceSubTypeId">The data source sub type identifier.</param>
        /// <param name="lastReadingReceivedOn">The last reading received on.</param>
        /// <param name="dataSourceIdentifier">The data source identifier.</param>
        /// <param name="datasourceModelNumber">The model number</param>
        public CategoryAssetChildrenAndDatasource(long assetCpid, string assetname, long dataSourceCpid, string dataSourceName, int dataSourceTypeId,
                    int dataSourceSubTypeId, DateTime lastReadingReceivedOn, string dataSourceIdentifier, string datasourceModelNumber)
        {
            // Only the asset and data source fields are filled; category, group, system and port
            // fields keep their defaults.
            AssetCpId = assetCpid;
            AssetName = assetname;
            DatasourceName = dataSourceName;
            DatasourceCpId = dataSourceCpid;
            // The non-nullable type ids and the DateTime are widened to the nullable properties,
            // so values set through this overload are never null.
            DatasourceTypeId = dataSourceTypeId;
            DatasourceSubTypeId = dataSourceSubTypeId;
            LastReadingReceivedOn = lastReadingReceivedOn;
            DataSourceIdentifier = dataSourceIdentifier;
            DatasourceModelNumber = datasourceModelNumber;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="assetCpId">The asset identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="assetStatusTypeId">The asset context point status type identifier.</param>
        /// <param name="assetSubTypeId">The asset context point sub type identifier.</param>
        /// <param name="assetSubTypeName">Name of the asset context point sub type.</param>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="isAssetMapped">if set to <c>true</c> [is asset mapped].</param>
        /// <param name="datasourceCpId">The datasource identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The datasource context point type identifier.</param>
        /// <param name="datasourceSubTypeId">The datasource context point sub type identifier.</param>
        /// <param name="datasourceSubTypeName">Name of the datasource context point sub type.</param>
        /// <param name="measurements">The measurements.</param>
        /// <param name="areaTypeName">The area type Name</param>
        /// <param name="isLast6MonthActive">Is orphan asset</param>
        /// <param name="isWaterWatchCreatedAsset">Flag for WaterWatch Asset</param>
        /// <param name="sourceApplication">Source application of the asset.</param>
        /// <param name="originType">Origin type of the asset.</param>
        public CategoryAssetChildrenAndDatasource(long categoryId, string categoryName, long? subCategoryId, string subCategoryName, long assetCpId, string assetName,
            int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, long groupId, string groupName, string areaTypeName, long systemId, string systemName, bool isAssetMapped,
            long? datasourceCpId, string datasourceName,
            int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName, int measurementCount, string measurements, int isLast6MonthActive, bool isWaterWatchCreatedAsset,
            int sourceApplication, int originType)
        {
            // Same fields as the overload without ports, with SourceApplication and OriginType
            // added.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            GroupId = groupId;
            GroupName = groupName;
            AreaTypeName = areaTypeName;
            SystemId = systemId;
            SystemName = systemName;
            IsAssetMapped = isAssetMapped;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
            Measurements = measurements;
            MeasurementCount = measurementCount;
            IsLast6MonthActive = isLast6MonthActive;
            IsWaterWatchCreatedAsset = isWaterWatchCreatedAsset;
            SourceApplication = sourceApplication;
            OriginType = originType;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetChildrenAndDatasource"/> class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="assetCpId">The asset identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="assetStatusTypeId">The asset context point status type identifier.</param>
        /// <param name="assetSubTypeId">The asset context point sub type identifier.</param>
        /// <param name="assetSubTypeName">Name of the asset context point sub type.</param>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="isAssetMapped">if set to <c>true</c> [is asset mapped].</param>
        /// <param name="portCpId">The port identifier.</param>
        /// <param name="portSubTypeId">The port context point sub type identifier.</param>
        /// <param name="portName">Name of the port.</param>
        /// <param name="portSubTypeName">Name of the port context point sub type.</param>
        /// <param name="measurementPointCpId">The measurement point identifier.</param>
        /// <param name="measurementPointSubTypeId">The measurement point context point sub type identifier.</param>
        /// <param name="measurementPointName">Name of the measurement point.</param>
        /// <param name="measurementPointSubTypeName">Name of the measurement point context point sub type.</param>
        /// <param name="measurementPointTypeId">The measurement point context point type identifier.</param>
        /// <param name="datasourceCpId">The datasource identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The datasource context point type identifier.</param>
        /// <param name="datasourceSubTypeId">The datasource context point sub type identifier.</param>
        /// <param name="datasourceSubTypeName">Name of the datasource context point sub type.</param>
        /// <param name="measurements">The measurements.</param>
        /// <param name="areaTypeName">The area type Name</param>
        /// <param name="isLast6MonthActive">Is orphan asset</param>
        /// <param name="measurementCreatedOn">Measurement Created on</param>
        /// <param name="isWaterWatchCreatedAsset">If asset created via waterwatch</param>
        /// <param name="sourceApplication">Source application of the asset.</param>
        /// <param name="originType">Origin type of the asset.</param>
        public CategoryAssetChildrenAndDatasource(long categoryId, string categoryName, long? subCategoryId, string subCategoryName, long assetCpId, string assetName,
           int assetStatusTypeId, int assetSubTypeId, string assetSubTypeName, long groupId, string groupName, string areaTypeName, long systemId, string systemName, bool isAssetMapped, long portCpId,
           int portSubTypeId, string portName, string portSubTypeName, long measurementPointCpId, int measurementPointSubTypeId, string measurementPointName, string measurementPointSubTypeName,
           int measurementPointTypeId, long? datasourceCpId, string datasourceName, int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName, int measurementCount,
           string measurements, int isLast6MonthActive, DateTime? measurementCreatedOn, bool isWaterWatchCreatedAsset, int sourceApplication,
           int originType)
        {
            // The fullest overload: it sets every field except PortTypeId, AssetTypeId, the
            // measurement point type fields it does not take, LastReadingReceivedOn,
            // DataSourceIdentifier and the model number.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetStatusTypeId = assetStatusTypeId;
            GroupId = groupId;
            GroupName = groupName;
            AreaTypeName = areaTypeName;
            SystemId = systemId;
            SystemName = systemName;
            IsAssetMapped = isAssetMapped;
            PortCpId = portCpId;
            PortSubTypeId = portSubTypeId;
            PortName = portName;
            PortSubTypeName = portSubTypeName;
            MeasurementPointCpId = measurementPointCpId;
            MeasurementPointSubTypeId = measurementPointSubTypeId;
            MeasurementPointName = measurementPointName;
            MeasurementPointSubTypeName = measurementPointSubTypeName;
            MeasurementPointTypeId = measurementPointTypeId;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
            Measurements = measurements;
            MeasurementCount = measurementCount;
            IsLast6MonthActive = isLast6MonthActive;
            MeasurementCreatedOn = measurementCreatedOn;
            IsWaterWatchCreatedAsset = isWaterWatchCreatedAsset;
            SourceApplication = sourceApplication;
            OriginType = originType;
        }
    }
}
