namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    /// <summary>
    /// Unit system of readings sent with SaveMultipleReadings (the service takes METRIC or
    /// IMPERIAL).
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum UnitOfMeasureType
    {
        [EnumMember(Value = "METRIC")]
        Metric,
        [EnumMember(Value = "IMPERIAL")]
        Imperial
    }
}
