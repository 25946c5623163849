/*
 * Request status values for the alarm manager, serialized through the string converter below so
 * each value travels as its EnumMember text.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmManagerRequestStatusType
    {
        [EnumMember(Value = "InProgress")]
        InProgress,
        [EnumMember(Value = "Failed")]
        Failed,
        [EnumMember(Value = "Completed")]
        Completed
    }
}
