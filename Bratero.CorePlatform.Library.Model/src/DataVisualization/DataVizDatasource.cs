/*
 * Carries one measurement-instance row for data visualization, flattened with its data source,
 * site, group, system, asset and mapping location, and the measurement it maps to. The
 * constructors take long positional lists that cover different subsets of the fields, so any field
 * a constructor does not receive keeps its default (null, 0 or false) and has to be set
 * afterwards. Every constructor with parameters except the five-argument one works out
 * IsMeasurmentMapped itself instead of taking it as an argument. The parameterless constructor
 * leaves everything at its default, for object initializers and serializers.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.CorePlatform.Library.Model.Common;

namespace Bratero.CorePlatform.Library.Model.DataVisualization
{
    public class DataVizDatasource
    {
        /// <summary>
        /// No constructor here assigns this, so it stays null unless a caller or deserializer sets
        /// it.
        /// </summary>
        public string ParameterType { get; set; }
        public long SiteCpId { get; set; }
        public long DataSourceCpId { get; set; }
        public string DataSourceName { get; set; }
        public int DataSourceTypeId { get; set; }
        public int DataSourceSubTypeId { get; set; }
        public string DataSourceTypeName { get; set; }
        public string DataSourceSubTypeName { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long MeasurementId { get; set; }
        /// <summary>
        /// Left at 0 by the constructors that take no instanceId (the nullable-site one and the
        /// five-argument one).
        /// </summary>
        public short InstanceId { get; set; }
        /// <summary>
        /// Set only by the constructors that take a short originType, through an unchecked enum
        /// cast, so a number with no named member is stored as it is; otherwise it holds the enum's
        /// zero value.
        /// </summary>
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }
        public string MeasurementName { get; set; }
        /// <summary>
        /// Filled only by the constructors that also take originType and sourceApplication.
        /// </summary>
        public string MeasurementSource { get; set; }
        public string ResourceName { get; set; }
        public string StuiResourceName { get; set; }
        public string StuiName { get; set; }
        public long StuiId { get; set; }
        /// <summary>
        /// Assigned only by the constructors that list stuiTypeId right after stuiId; the others
        /// leave it 0.
        /// </summary>
        public long StuiTypeId { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Neither translated name is set by any constructor here.
        /// </summary>
        public string TranslatedMeasurementName { get; set; }
        public string ToTranslatedMeasurementName { get; set; }
        public int? CalculationTypeId { get; set; }

        /// <summary>
        /// Taken directly from the caller; the five-argument and the type-first constructors never
        /// set it, so it stays false there.
        /// </summary>
        public bool IsDatasourceMapped { get; set; }
        /// <summary>
        /// Worked out rather than passed in: most constructors set it to
        /// MiToContextPointId.HasValue, and the type-first one sets it to whether
        /// ToMeasurementInstanceId is non-zero.
        /// </summary>
        public bool IsMeasurmentMapped { get; set; }

        /// <summary>
        /// Most constructors fill this from a parameter named miToMeasurementInstanceId; it is the
        /// target measurement instance, while MiToContextPointId is the value the mapped flag is
        /// based on.
        /// </summary>
        public long? ToMeasurementInstanceId { get; set; }
        public long? MiToContextPointId { get; set; }
        public short MiToInstanceId { get; set; }
        public string MiToDisplayName { get; set; }

        public long? GroupCpId { get; set; }
        public string GroupName { get; set; }

        public long? SystemCpId { get; set; }
        public string SystemName { get; set; }
        public int? SystemSubTypeId { get; set; }
        public string SystemSubTypeName { get; set; }


        public long? AssetCpId { get; set; }
        public string AssetName { get; set; }
        public int? AssetStatusTypeId { get; set; }
        public int? AssetSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }
        /// <summary>
        /// Newtonsoft's JsonIgnore leaves this out of both Newtonsoft serialization and
        /// deserialization, so it lives only on the in-memory object; the same applies to
        /// PortResourceName below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string AssetSubTypeResourceName { get; set; }
        public long? MappingLocationCpId { get; set; }
        public string MappingLocationName { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string PortResourceName { get; set; }

        /// <summary>
        /// Set only by the two constructors that take mappingLocationTypeId; the sub-type id and
        /// name below are set by no constructor.
        /// </summary>
        public int? MappingLocationTypeId { get; set; }
        public int? MappingLocationSubTypeId { get; set; }
        public string MappingLocationSubTypeName { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// Neither measurement-value flag is set by any constructor here, so both start false.
        /// </summary>
        public bool IsHavingMeasurementValue { get; set; }
        public bool IsRelatedMiIdHavingMeasurementValue { get; set; }
        /// <summary>
        /// Only the longest constructor, the one ending in lastReadingReceivedOn, assigns this.
        /// </summary>
        public DateTime? LastReadingReceivedOn { get; set; }

        /// <summary>
        /// Leaves every field at its default, including IsMeasurmentMapped as false, for object
        /// initializers and deserialization.
        /// </summary>
        public DataVizDatasource() { }

        /// <summary>
        /// Full row without origin, source application, measurement source, StuiTypeId, serial
        /// number or mapping location type, but with the asset sub-type and port resource names.
        /// </summary>
        public DataVizDatasource(long siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, short instanceId, string measurementName, string resourceName, string stuiResourceName, string stuiName, long stuiId, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? miToMeasurementInstanceId, long? miToContextPointId, short miToInstanceId, string miToDisplay, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, long? mappingLocationCpId, string mappingLocationName, string portResourceName)
        {
            SiteCpId = siteCpId;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            MeasurementName = measurementName;
            ResourceName = resourceName;
            StuiResourceName = stuiResourceName;
            StuiName = stuiName;
            StuiId = stuiId;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = miToMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            MiToInstanceId = miToInstanceId;
            MiToDisplayName = miToDisplay;
            IsDatasourceMapped = isDatasourceMapped;
            // For example, miToContextPointId 5 gives true, while null gives false no matter what
            // miToMeasurementInstanceId holds.
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            PortResourceName = portResourceName;
        }

        /// <summary>
        /// The only constructor that accepts a nullable site id; it takes no instance id, Stui
        /// fields, target instance or display name, or resource names for the asset sub-type and
        /// port.
        /// </summary>
        public DataVizDatasource(long? siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, string measurementName, string resourceName, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? toMeasurementInstanceId, long? miToContextPointId, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, long? mappingLocationCpId, string mappingLocationName)
        {
            // A null site becomes 0, because SiteCpId is a non-nullable long.
            this.SiteCpId = siteCpId.HasValue ? siteCpId.Value : 0;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            ResourceName = resourceName;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            IsDatasourceMapped = isDatasourceMapped;
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
        }

        /// <summary>
        /// Adds stuiTypeId and serialNumber, but takes no asset sub-type or port resource name and
        /// no origin or source application.
        /// </summary>
        public DataVizDatasource(long siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, short instanceId, string measurementName, string resourceName, string stuiResourceName, string stuiName, long stuiId, long stuiTypeId, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? miToMeasurementInstanceId, long? miToContextPointId, short miToInstanceId, string miToDisplay, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, long? mappingLocationCpId, string mappingLocationName, string serialNumber)
        {
            SiteCpId = siteCpId;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            MeasurementName = measurementName;
            ResourceName = resourceName;
            StuiResourceName = stuiResourceName;
            StuiName = stuiName;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = miToMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            MiToInstanceId = miToInstanceId;
            MiToDisplayName = miToDisplay;
            IsDatasourceMapped = isDatasourceMapped;
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            SerialNumber=serialNumber;
        }

        /// <summary>
        /// Adds originType, sourceApplication, measurementSource, mappingLocationTypeId and
        /// portResourceName to the serial-number variant; only the asset sub-type resource name and
        /// last reading time stay unset.
        /// </summary>
        public DataVizDatasource(long siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, short instanceId, short originType, int sourceApplication, string measurementName, string measurementSource, string resourceName, string stuiResourceName, string stuiName, long stuiId, long stuiTypeId, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? miToMeasurementInstanceId, long? miToContextPointId, short miToInstanceId, string miToDisplay, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, long? mappingLocationCpId, string mappingLocationName,int? mappingLocationTypeId, string serialNumber, string portResourceName)
        {
            SiteCpId = siteCpId;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            // Both casts are unchecked, so any short or int value is accepted as is, even one with
            // no defined enum member.
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
            MeasurementName = measurementName;
            MeasurementSource = measurementSource;
            ResourceName = resourceName;
            StuiResourceName = stuiResourceName;
            StuiName = stuiName;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = miToMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            MiToInstanceId = miToInstanceId;
            MiToDisplayName = miToDisplay;
            IsDatasourceMapped = isDatasourceMapped;
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            MappingLocationTypeId = mappingLocationTypeId;
            SerialNumber=serialNumber;
            PortResourceName = portResourceName;
        }

        /// <summary>
        /// Same parameter order as the previous constructor with lastReadingReceivedOn added at the
        /// end; it is the only way here to set that time when constructing.
        /// </summary>
        public DataVizDatasource(long siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, short instanceId, short originType, int sourceApplication, string measurementName, string measurementSource, string resourceName, string stuiResourceName, string stuiName, long stuiId, long stuiTypeId, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? miToMeasurementInstanceId, long? miToContextPointId, short miToInstanceId, string miToDisplay, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, long? mappingLocationCpId, string mappingLocationName, int? mappingLocationTypeId, string serialNumber, string portResourceName,DateTime? lastReadingReceivedOn)
        {
            SiteCpId = siteCpId;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
            MeasurementName = measurementName;
            MeasurementSource = measurementSource;
            ResourceName = resourceName;
            StuiResourceName = stuiResourceName;
            StuiName = stuiName;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = miToMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            MiToInstanceId = miToInstanceId;
            MiToDisplayName = miToDisplay;
            IsDatasourceMapped = isDatasourceMapped;
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            MappingLocationTypeId = mappingLocationTypeId;
            SerialNumber = serialNumber;
            PortResourceName = portResourceName;
            LastReadingReceivedOn= lastReadingReceivedOn;
        }

        /// <summary>
        /// Sets only the data source, asset and mapping location, so the site is 0, names are null
        /// and IsMeasurmentMapped is false.
        /// </summary>
        public DataVizDatasource(long dataSourceCpId, long? assetCpId, string assetName, long? mappingLocationCpId, string mappingLocationName)
        {
            DataSourceCpId = dataSourceCpId;
            AssetCpId = assetCpId;
            AssetName = assetName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
        }

        /// <summary>
        /// Here resourceName comes before measurementSource, the reverse of the other constructors
        /// that take both, so positional callers must follow this order; it also sets the asset
        /// sub-type resource name but no StuiTypeId or serial number.
        /// </summary>
        public DataVizDatasource(long siteCpId, long dataSourceCpId, string dataSourceName, int dataSourceTypeId, int dataSourceSubTypeId, string dataSourceTypeName, string dataSourceSubTypeName, long measurementInstanceId, long measurementId, short instanceId, short originType, int sourceApplication, string measurementName, string resourceName, string measurementSource, string stuiResourceName, string stuiName, long stuiId, string displayName, int? calculationTypeId, bool isDatasourceMapped, long? miToMeasurementInstanceId, long? miToContextPointId, short miToInstanceId, string miToDisplay, long? groupCpId, string groupName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName, long? assetCpId, string assetName, int? assetStatusTypeId, int? assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, long? mappingLocationCpId, string mappingLocationName, string portResourceName)
        {
            SiteCpId = siteCpId;
            DataSourceCpId = dataSourceCpId;
            DataSourceName = dataSourceName;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceTypeName = dataSourceTypeName;
            DataSourceSubTypeName = dataSourceSubTypeName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            OriginType = (OriginType)originType;
            SourceApplication = (SourceApplication)sourceApplication;
            MeasurementName = measurementName;
            ResourceName = resourceName;
            MeasurementSource = measurementSource;
            StuiResourceName = stuiResourceName;
            StuiName = stuiName;
            StuiId = stuiId;
            DisplayName = displayName;
            CalculationTypeId = calculationTypeId;
            ToMeasurementInstanceId = miToMeasurementInstanceId;
            MiToContextPointId = miToContextPointId;
            MiToInstanceId = miToInstanceId;
            MiToDisplayName = miToDisplay;
            IsDatasourceMapped = isDatasourceMapped;
            IsMeasurmentMapped = MiToContextPointId.HasValue ? true : false;
            GroupCpId = groupCpId;
            GroupName = groupName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationName = mappingLocationName;
            PortResourceName = portResourceName;
        }

        /// <summary>
        /// Starts with the type ids and takes only measurement and mapping-target fields, so site,
        /// group, system, asset and mapping location stay unset and IsDatasourceMapped stays false.
        /// </summary>
        public DataVizDatasource(int dataSourceTypeId, int dataSourceSubTypeId, string dataSourcename, long dataSourceCpId, string displayName, long measurementInstanceId, string measurementName, long measurementId, short instanceId, string toDisplayName, long toMeasurementInstanceId, int stuid, string stuiName, string stuiResourceName, short toInstanceId, string resourceName, int sourceApplication, short originType)
        {
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DataSourceName = dataSourcename;
            DataSourceCpId = dataSourceCpId;
            DisplayName = displayName;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementName = measurementName;
            MeasurementId = measurementId;
            InstanceId = instanceId;
            MiToDisplayName = toDisplayName;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            // toMeasurementInstanceId is a non-nullable long, so HasValue is always true after
            // this assignment and only the value counts: 0 gives false and 42 gives true.
            IsMeasurmentMapped = ToMeasurementInstanceId.HasValue && ToMeasurementInstanceId.Value != 0 ? true : false;
            // The int stuid widens to the long StuiId without loss.
            StuiId = stuid;
            StuiName = stuiName;
            StuiResourceName = stuiResourceName;
            MiToInstanceId = toInstanceId;
            ResourceName = resourceName;
            SourceApplication = (SourceApplication)sourceApplication;
            OriginType = (OriginType)originType;
        }
 }
}
