/*
 * Flattens one measurement instance's data source context at a site into a single row. The row
 * holds the site and data source ids and names, the translated measurement name, and the mapping
 * and value-presence flags. It also holds an optional target measurement instance with its name
 * and context point, optional group, system, asset and mapping location details, and the last
 * reading time. The three filled constructors differ only in whether they set
 * IsRelatedMiIdHavingMeasurementValue and LastReadingReceivedOn, and C# tells them apart by their
 * 18, 19 and 20 parameters.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Dynamic Data Visualization Datasource Mini.
/// </summary>
public class DataVizDatasourceMini
{
    public long SiteCpId { get; set; }
    /// <summary>
    /// On these string properties default! still leaves the value null at construction; the ! only
    /// suppresses the nullable warning, so ParameterType and TranslatedMeasurementName can be null
    /// until assigned.
    /// </summary>
    public string ParameterType { get; set; } = default!;
    public string? DataSourceName { get; set; } = default!;
    /// <summary>
    /// For a long, default! is simply 0, the same as giving no initializer.
    /// </summary>
    public long DataSourceId { get; set; } = default!;
    public long MeasurementInstanceId { get; set; }
    public string TranslatedMeasurementName { get; set; } = default!;
    public bool IsDatasourceMapped { get; set; }
    public bool IsMeasurmentMapped { get; set; }
    public bool IsHavingMeasurementValue { get; set; }
    /// <summary>
    /// Set only by the 20-parameter constructor; the other two leave it false.
    /// </summary>
    public bool IsRelatedMiIdHavingMeasurementValue { get; set; }
    public long? ToMeasurementInstanceId { get; set; }
    public string? ToTranslatedMeasurementName { get; set; } = default!;
    public long? MiToContextPointId { get; set; }
    public string? GroupName { get; set; } = default!;
    public string? SystemName { get; set; } = default!;
    public string? AssetName { get; set; } = default!;
    public int? AssetStatusTypeId { get; set; }
    public string? MappingLocationName { get; set; } = default!;
    public int? MappingLocationTypeId { get; set; }
    /// <summary>
    /// Left null by the 18-parameter constructor.
    /// </summary>
    public DateTime? LastReadingReceivedOn { get; set; }

    public DataVizDatasourceMini()
    { }

    /// <summary>
    /// 19-parameter overload: sets every property except IsRelatedMiIdHavingMeasurementValue, which
    /// stays false. Arguments are positional, so swapping the adjacent bool flags or the adjacent
    /// long? ids still compiles and stores values in the wrong properties.
    /// </summary>
    public DataVizDatasourceMini(long siteCpId, string parameterType, string dataSourceName, long dataSourceId, long measurementInstanceId, string translatedMeasurementName, bool isDatasourceMapped, bool isMeasurmentMapped, bool isHavingMeasurementValue, long? toMeasurementInstanceId, string? toTranslatedMeasurementName, long? miToContextPointId, string? groupName, string? systemName, string? assetName, int? assetStatusTypeId, string? mappingLocationName, int? mappingLocationTypeId, DateTime? lastReadingReceivedOn)
    {
        SiteCpId = siteCpId;
        ParameterType = parameterType;
        DataSourceName = dataSourceName;
        DataSourceId = dataSourceId;
        MeasurementInstanceId = measurementInstanceId;
        TranslatedMeasurementName = translatedMeasurementName;
        IsDatasourceMapped = isDatasourceMapped;
        IsMeasurmentMapped = isMeasurmentMapped;
        IsHavingMeasurementValue = isHavingMeasurementValue;
        ToMeasurementInstanceId = toMeasurementInstanceId;
        ToTranslatedMeasurementName = toTranslatedMeasurementName;
        MiToContextPointId = miToContextPointId;
        GroupName = groupName;
        SystemName = systemName;
        AssetName = assetName;
        AssetStatusTypeId = assetStatusTypeId;
        MappingLocationName = mappingLocationName;
        MappingLocationTypeId = mappingLocationTypeId;
        LastReadingReceivedOn = lastReadingReceivedOn;
    }

    /// <summary>
    /// 18-parameter overload: the same as the 19-parameter one without lastReadingReceivedOn, so
    /// LastReadingReceivedOn stays null and IsRelatedMiIdHavingMeasurementValue stays false.
    /// </summary>
    public DataVizDatasourceMini(long siteCpId, string parameterType, string dataSourceName, long dataSourceId, long measurementInstanceId,
        string translatedMeasurementName, bool isDatasourceMapped, bool isMeasurmentMapped, bool isHavingMeasurementValue,
        long? toMeasurementInstanceId, string? toTranslatedMeasurementName, long? miToContextPointId, string? groupName,
        string? systemName, string? assetName, int? assetStatusTypeId, string? mappingLocationName, int? mappingLocationTypeId)
    {
        SiteCpId = siteCpId;
        ParameterType = parameterType;
        DataSourceName = dataSourceName;
        DataSourceId = dataSourceId;
        MeasurementInstanceId = measurementInstanceId;
        TranslatedMeasurementName = translatedMeasurementName;
        IsDatasourceMapped = isDatasourceMapped;
        IsMeasurmentMapped = isMeasurmentMapped;
        IsHavingMeasurementValue = isHavingMeasurementValue;
        ToMeasurementInstanceId = toMeasurementInstanceId;
        ToTranslatedMeasurementName = toTranslatedMeasurementName;
        MiToContextPointId = miToContextPointId;
        GroupName = groupName;
        SystemName = systemName;
        AssetName = assetName;
        AssetStatusTypeId = assetStatusTypeId;
        MappingLocationName = mappingLocationName;
        MappingLocationTypeId = mappingLocationTypeId;
    }

    /// <summary>
    /// 20-parameter overload: the only one that sets IsRelatedMiIdHavingMeasurementValue, which is
    /// passed right after isHavingMeasurementValue. A caller moving from the 19-parameter overload
    /// must add it in exactly that spot, because adding the extra bool anywhere else in the run of
    /// bool arguments still compiles but shifts the flags.
    /// </summary>
    public DataVizDatasourceMini(long siteCpId, string parameterType, string dataSourceName, long dataSourceId, 
        long measurementInstanceId, string translatedMeasurementName, bool isDatasourceMapped, bool isMeasurmentMapped, 
        bool isHavingMeasurementValue,
        bool isRelatedMiIdHavingMeasurementValue,
        long? toMeasurementInstanceId, string? toTranslatedMeasurementName, long? miToContextPointId, string? groupName,
        string? systemName, string? assetName, int? assetStatusTypeId, string? mappingLocationName, int? mappingLocationTypeId, 
        DateTime? lastReadingReceivedOn)
    {
        SiteCpId = siteCpId;
        ParameterType = parameterType;
        DataSourceName = dataSourceName;
        DataSourceId = dataSourceId;
        MeasurementInstanceId = measurementInstanceId;
        TranslatedMeasurementName = translatedMeasurementName;
        IsDatasourceMapped = isDatasourceMapped;
        IsMeasurmentMapped = isMeasurmentMapped;
        IsHavingMeasurementValue = isHavingMeasurementValue;
        IsRelatedMiIdHavingMeasurementValue = isRelatedMiIdHavingMeasurementValue;
        ToMeasurementInstanceId = toMeasurementInstanceId;
        ToTranslatedMeasurementName = toTranslatedMeasurementName;
        MiToContextPointId = miToContextPointId;
        GroupName = groupName;
        SystemName = systemName;
        AssetName = assetName;
        AssetStatusTypeId = assetStatusTypeId;
        MappingLocationName = mappingLocationName;
        MappingLocationTypeId = mappingLocationTypeId;
        LastReadingReceivedOn = lastReadingReceivedOn;
    }
}
