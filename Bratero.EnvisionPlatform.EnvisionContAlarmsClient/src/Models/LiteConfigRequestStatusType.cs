/*
 * Status values for a lite config request, serialized as the EnumMember strings; the members and
 * their wire text match the alarm manager request status.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    [JsonConverter(typeof(StringEnumConverter))]
    public enum LiteConfigRequestStatusType
    {
        [EnumMember(Value = "InProgress")]
        InProgress,
        [EnumMember(Value = "Failed")]
        Failed,
        [EnumMember(Value = "Completed")]
        Completed
    }
}
