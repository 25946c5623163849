
/*
 * Describes one tank: its id and name, facility and system ids, base unit text and an optional
 * maximum.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Inventory details.
    /// </summary>
    public class InventoryEntity
    {
        public int TankId { get; set; }

        /// <summary>
        /// Nullable double, so a tank with no maximum reads null rather than 0; check HasValue
        /// before doing arithmetic on it.
        /// </summary>
        public double? TankMax { get; set; }

        public string TankName { get; set; }

        public int FacilityId { get; set; }

        public int SystemId { get; set; }

        public string BaseUnit { get; set; }

        public InventoryEntity()
        {
        }

        public InventoryEntity(int tankId, double? tankMax, string tankName, int facilityId, int systemId, string baseUnit)
        {
            TankId = tankId;
            TankMax = tankMax;
            TankName = tankName;
            FacilityId = facilityId;
            SystemId = systemId;
            BaseUnit = baseUnit;
        }
    }
}
