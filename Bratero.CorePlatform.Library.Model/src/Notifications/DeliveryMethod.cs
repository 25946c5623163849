using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    /// <summary>
    /// Enumeration for delivery methods
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryMethod
    {
        /// <summary>
        /// Serialized as a name through StringEnumConverter. Push is implicitly 2, and no member
        /// has the value 0.
        /// </summary>
        Email = 1,

        Push
    }
}
