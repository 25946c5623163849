
/*
 * Maps a pair of SoldTo and ShipTo strings to a numeric time zone id.
 */
namespace Bratero.CorePlatform.Library.Model.TimeZoneMap
{
    public class SoldToShipToTimeZoneIdMapping
    {
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public int TimeZoneId { get; set; }
    }
}
