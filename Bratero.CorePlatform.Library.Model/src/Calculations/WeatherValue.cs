namespace Bratero.CorePlatform.Library.Model.Calculations;

using Newtonsoft.Json;

/// <summary>
/// Represents the different possible weather outcomes in a simple response object.
/// </summary>
public class CalcWeatherIndexBucket
{
    /// <summary>
    /// Gets the Id for this bucket
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }

    /// <summary>
    /// Gets the configurations
    /// </summary>
    [JsonProperty("configurations")]
    public List<Configuration> Configurations { get; set; }
}

/// <summary>
/// A single threshold step: BucketValue applies up to EndRange. The order of the buckets comes from
/// the list they sit in.
/// </summary>
public class Bucket
{
    /// <summary>
    /// Gets the bucketValue
    /// </summary>
    [JsonProperty("bucketValue")]
    public int BucketValue { get; set; }

    /// <summary>
    /// Gets the EndRange
    /// </summary>
    [JsonProperty("endRange")]
    public double EndRange { get; set; }
}

/// <summary>
/// The JSON names are camelCase, and the attributes map them to these properties.
/// </summary>
public class Configuration
{
    /// <summary>
    /// Gets the configId
    /// </summary>
    [JsonProperty("configId")]
    public string ConfigId { get; set; }

    /// <summary>
    /// Gets the buckets
    /// </summary>
    [JsonProperty("buckets")]
    public List<Bucket> Buckets { get; set; }

    /// <summary>
    /// Gets the value
    /// </summary>
    [JsonProperty("value")]
    public double Value { get; set; }
}
