
/*
 * Pairs a numeric time zone id with its MSTimeZoneName and GatewayTimeZoneName strings.
 */
namespace Bratero.CorePlatform.Library.Model.TimeZoneMap
{
    public class GatewayTimeZoneMap
    {
        public int TimeZoneId { get; set; }

        public string MSTimeZoneName { get; set; }

        public string GatewayTimeZoneName { get; set; }
    }
}
