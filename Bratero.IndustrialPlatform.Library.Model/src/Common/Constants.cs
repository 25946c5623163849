/*
 * Shared values for the model layer: an authorization message, numeric measure ids, a rate change
 * factor, source category labels, and unit path strings. Every value except the data source array
 * is a static property with a setter, so any assignment changes it for the whole process.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Common
{
    public static class Constants
    {
        public static string Unauthorized { get; set; } = "Not authorized";

        /// <summary>
        /// Measure ids are fixed integers. The current, delivery and product usage ids each come as
        /// volume, mass and count triples.
        /// </summary>
        public static int CO2EmissionsRateChangeMeasureId { get; set; } = 528;

        public static int InventoryCurrentVolumeMeasureId { get; set; } = 228;

        public static int InventoryDeliveryVolumeMeasureId { get; set; } = 235;

        public static int InventoryProductUsageVolumeMeasureId { get; set; } = 1385;

        public static int InventoryCurrentMassMeasureId { get; set; } = 226;

        public static int InventoryDeliveryMassMeasureId { get; set; } = 234;

        public static int InventoryProductUsageMassMeasureId { get; set; } = 1437;

        public static int InventoryCurrentCountMeasureId { get; set; } = 227;

        public static int InventoryDeliveryCountMeasureId { get; set; } = 233;

        public static int InventoryProductUsageCountMeasureId { get; set; } = 1416;

        public static int LengthMeasureId { get; set; } = 280;

        public static int ElectricCurrentMeasureId { get; set; } = 1;

        public static int AnalogMeasureId { get; set; } = 55;

        public static int CO2EmissionsRateChangeFactor { get; set; } = -1;

        /// <summary>
        /// A readonly field rather than a settable property, so the array reference cannot be
        /// replaced; it holds one data source identifier.
        /// </summary>
        public static readonly string[] ControllerDataSources = new[] { "nxc.main.contactsystem" };

        public static string Scalar { get; set; } = "Scalar";

        public static string ScalarTurbidity { get; set; } = "scalar_turbidity";

        public static string ControllerOrMonitor {get; set; } = "Controller/Monitor";

        public static string Sensor { get; set; } = "Sensor";

        public static string Edata { get; set; } = "E-Data";

        /// <summary>
        /// Each product usage sub unit is built from a rate class, a dot and a name ending in
        /// ProductUsageSuffix. For example, SI.VolumeRate, then a dot, then gallon and _per_day
        /// gives this value.
        /// </summary>
        public static string ProductUsageVolumeUsSubUnit { get; set; } = "SI.VolumeRate.gallon_per_day";

        public static string ProductUsageVolumeSiSubUnit { get; set; } = "SI.VolumeRate.liter_per_day";

        public static string ProductUsageMassUsSubUnit { get; set; } = "SI.MassRate.pound_per_day";

        public static string ProductUsageMassSiSubUnit { get; set; } = "SI.MassRate.kilogram_per_day";
  
        /// <summary>
        /// The count rate follows the same per-day idea but ends in reciprocal_day, not in
        /// ProductUsageSuffix.
        /// </summary>
        public static string ProductUsageCountSubUnit { get; set; } = "SI.ReciprocalTime.reciprocal_day";

        /// <summary>
        /// These rate classes are the prefixes of the product usage sub units above.
        /// </summary>
        public static string VelrirelNumericUnitProductUsageVolume  { get; set; } = "SI.VolumeRate";

        public static string VelrirelNumericUnitProductUsageMass { get; set; } = "SI.MassRate";

        public static string ProductUsageSuffix { get; set; } = "_per_day";

        /// <summary>
        /// Unit classes for current and delivery quantities, which prefix GallonSubUnit,
        /// LiterSubUnit and the delivery mass sub units below. The count class is Scalar, the same
        /// text as the Scalar property.
        /// </summary>
        public static string VelrirelNumericUnitOrSpecies { get; set; } = "SI.Volume";

        public static string VelrirelNumericUnitOrSpeciesMass { get; set; } = "SI.Mass";

        public static string VelrirelNumericUnitOrSpeciesCount { get; set; } = "Scalar";

        public static string GallonSubUnit { get; set; } = "SI.Volume.gallon";

        public static string LiterSubUnit { get; set; } = "SI.Volume.liter";

        public static string DeliveryMassUsSubUnit { get; set; } = "SI.Mass.pound";

        public static string DeliveryMassSiSubUnit { get; set; } = "SI.Mass.kilogram";
    }
}
