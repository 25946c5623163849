/*
 * Action status values, read and written in JSON as the strings set by each EnumMember attribute,
 * which here match the member names, instead of as numbers.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    [JsonConverter(typeof(StringEnumConverter))]
    public enum ActionStatusType
    {
        [EnumMember(Value = "Deferred")]
        Deferred,
        [EnumMember(Value = "Open")]
        Open,
        [EnumMember(Value = "Closed")]
        Closed,
        [EnumMember(Value = "All")]
        All
    }
}
