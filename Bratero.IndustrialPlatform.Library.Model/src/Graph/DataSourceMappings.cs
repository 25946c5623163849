 #nullable enable
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Mapping of a data source measurement instance to an asset measurement instance. Single-letter
/// JSON names keep large payloads small, so changing a letter breaks existing consumers.
/// </summary>
public class DataSourceMappings
{
    /// <summary>
    /// The measurement instance id of the asset
    /// </summary>
    [JsonProperty(PropertyName = "a")]
    public long ToMesurementInstanceId { get; set; }

    /// <summary>
    /// The context point id of the asset
    /// </summary>
    [JsonProperty(PropertyName = "b")]
    public long? ToContextPointId { get; set; }

    /// <summary>
    /// The measurement instance id of the data source
    /// </summary>
    [JsonProperty(PropertyName = "c")]
    public long FromMeasurementInstanceId { get; set; }

    /// <summary>
    /// The context point id of the data source
    /// </summary>
    [JsonProperty(PropertyName = "d")]
    public long DataSourceContextPointId { get; set; }

    /// <summary>
    /// The serial number of the data source
    /// </summary>
    [JsonProperty(PropertyName = "e")]
    public string DataSourceSerialNumber { get; set; } = null!;

    /// <summary>
    /// The type id of the data source
    /// </summary>
    [JsonProperty(PropertyName = "f")]
    public long DataSourceTypeId { get; set; }

    /// <summary>
    /// The sub type id of the data source
    /// </summary>
    [JsonProperty(PropertyName = "g")]
    public int DataSourceSubTypeId { get; set; }

    /// <summary>
    /// The measurement id
    /// </summary>
    [JsonProperty(PropertyName = "h")]
    public long MeasurementId { get; set; }

    /// <summary>
    /// STUI id
    /// </summary>
    [JsonProperty(PropertyName = "i")]
    public int StuiId { get; set; }

    /// <summary>
    /// STUI type id
    /// </summary>
    [JsonProperty(PropertyName = "j")]
    public short StuiTypeId { get; set; }

    /// <summary>
    /// The mapping start date
    /// </summary>
    [JsonProperty(PropertyName = "k")]
    public DateTime MappingStartOn { get; set; }

    /// <summary>
    /// The mapping end date
    /// </summary>
    [JsonProperty(PropertyName = "l")]
    public DateTime MappingEndOn { get; set; }

    /// <summary>
    /// The earliest received date of readings in the raw time series table for the mapped data source
    /// </summary>
    [JsonProperty(PropertyName = "m")]
    public DateTime? EarliestReceivedDate { get; set; }

    /// <summary>
    /// The latest received date of readings in the raw time series table for the mapped data source
    /// </summary>
    [JsonProperty(PropertyName = "n")]
    public DateTime? LatestMeasureDate { get; set; }

    /// <summary>
    /// The last measure value received date for mapped data source 
    /// </summary>
    [JsonProperty(PropertyName = "o")]
    public DateTime? LastValueReceivedOn { get; set; }

    /// <summary>
    /// The mapped data source is having data in raw measure table or not 
    /// </summary>
    [JsonProperty(PropertyName = "p")]
    public bool IsHavingMeasurementValue { get; set; }

    /// <summary>
    /// The First measure value received date for mapped data source 
    /// </summary>
    [JsonProperty(PropertyName = "q")]
    public DateTime? FirstReceivedDate { get; set; }

    public DataSourceMappings()
    {

    }

    /// <summary>
    /// The arguments are not in JSON-key order. mappingLocationId becomes ToContextPointId. The
    /// received-date fields and IsHavingMeasurementValue are left at their defaults.
    /// </summary>
    public DataSourceMappings(long dataSourceContextPointId, string dataSourceSerialNumber, int dataSourceTypeId, int dataSourceSubTypeId, long measurementId, long fromMeasurementInstanceId, int stuiId, short stuiTypeId,
        long toMeasurementInstanceId, long mappingLocationId, DateTime mappingStartOn, DateTime mappingEndOn)
    {        
        DataSourceContextPointId = dataSourceContextPointId;
        DataSourceSerialNumber = dataSourceSerialNumber;
        DataSourceTypeId = dataSourceTypeId;
        DataSourceSubTypeId = dataSourceSubTypeId;
        MeasurementId = measurementId;
        StuiId = stuiId;
        StuiTypeId = stuiTypeId;
        FromMeasurementInstanceId = fromMeasurementInstanceId;
        ToMesurementInstanceId = toMeasurementInstanceId;
        ToContextPointId = mappingLocationId;
        MappingStartOn = mappingStartOn;
        MappingEndOn = mappingEndOn;
    }
}
