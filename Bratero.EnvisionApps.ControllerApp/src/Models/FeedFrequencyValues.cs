using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// Enum for Frequency of Feed values singleton
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FeedFrequencyValues
    {
        /// <summary>
        /// Enum value for Day
        /// </summary>
        Day = 0,
        /// <summary>
        /// Enum value for Monday
        /// </summary>
        Monday = 1,
        /// <summary>
        /// Enum value for Tuesday
        /// </summary>
        Tuesday = 2,
        /// <summary>
        /// Enum value for Wednesday
        /// </summary>
        Wednesday = 3,
        /// <summary>
        /// Enum value for Thursday
        /// </summary>
        Thursday = 4,
        /// <summary>
        /// Enum value for Friday
        /// </summary>
        Friday = 5,
        /// <summary>
        /// Enum value for Saturday
        /// </summary>
        Saturday = 6,
        /// <summary>
        /// Enum value for Sunday
        /// </summary>
        Sunday = 7
    }
}
