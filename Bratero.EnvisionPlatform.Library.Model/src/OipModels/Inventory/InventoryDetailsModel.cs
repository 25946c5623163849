/*
 * Holds the editable description of one inventory tank as public settable properties with no
 * behaviour: location, product, package, material, geometry, capacity, level limits, dimensions
 * and several state flags.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class InventoryDetailsModel
    {
        public int LocationId { get; set; }
        /// <summary>
        /// TankId is a string here, while the calibration classes hold TankId as an int, so values
        /// need converting when moving between them.
        /// </summary>
        public string TankId { get; set; }
        public string TankName { get; set; }
        public int InventoryTankTypeId { get; set; }
        public string TankSerialNumber { get; set; }
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string PackageCode { get; set; }
        public int TankMaterialID { get; set; }
        public int TankGeomentryID { get; set; }
        public string BaseUnit { get; set; }
        /// <summary>
        /// Capacity, max level and the three dimensions are nullable, so a missing value stays null
        /// instead of reading as 0. The subunit strings beside them name the unit as text.
        /// </summary>
        public double? RatedCapacity { get; set; }
        public string RatedCapacitySubUnit { get; set; }
        public double? MaxLevel { get; set; }
        public string MaxLevelSubUnit { get; set; }
        public string InventoryTypeState { get; set; }
        public int InventoryTypeId { get; set; }
        public double? Height { get; set; }
        public double? Width { get; set; }
        public double? Depth { get; set; }
        public int TankType { get; set; }
        public string PreviousPackageCode { get; set; }
        public bool HasReadings { get; set; }
        public string TankNumber { get; set; }
        public bool IsFNB { get; set; }
        public string AccountTankID { get; set; }
        public string AccountConnectionPointID { get; set; }
        public bool HasDimensionChanged { get; set; }
    }
}
