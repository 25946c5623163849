/*
 * Result values an alarm manager response can report, written to and read from JSON as the
 * EnumMember strings rather than as integers.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmManagerResponseType
    {
        [EnumMember(Value = "Success")]
        Success,
        [EnumMember(Value = "FailedInvalidControllerIPAddress")]
        FailedInvalidControllerIPAddress,
        [EnumMember(Value = "FailedControllerNotReachable")]
        FailedControllerNotReachable,
        /// <summary>
        /// Its wire text matches InProgress in the request status enum.
        /// </summary>
        [EnumMember(Value = "InProgress")]
        InProgress
    }
}
