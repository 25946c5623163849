/*
 * Delivery channels 1 to 3, written to JSON as member names by StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CorePlatform.Library.Base.Notifications
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryMethodType
    {
        Email = 1,
        Push = 2,
        WebApp = 3
    }
}
