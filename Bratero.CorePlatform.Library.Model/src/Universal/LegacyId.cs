/*
 * Carries four identifying strings: sold-to, ship-to, serial number and system name, all null by
 * default.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class LegacyId
    {
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string SerialNumber { get; set; }
        public string SystemName { get; set; }
    }
}
