/*
 * Pairs a numeric time zone id with an MS time zone name and an optional gateway time zone name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class GatewayTimeZoneMap
    {
        public int TimeZoneId { get; set; }
        public string MSTimeZoneName { get; set; }
        public string? GatewayTimeZoneName { get; set; }
    }
}
