/*
 * Assigns a time zone id to one SoldTo and ShipTo pair.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class SoldToShipToTimeZoneIdMapping
    {
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public int TimeZoneId { get; set; }
    }
}
