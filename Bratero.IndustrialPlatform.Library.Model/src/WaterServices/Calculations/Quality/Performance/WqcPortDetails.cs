/*
 * Holds an asset key with a port key, port subtype id and name, raw measurement id and measurement
 * key, all nullable. PortSubTypeId and MeasurementKey share names and types with the
 * WqcPerformanceMeasurement properties that DisplayId reads.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
   public class WqcPortDetails
    {
        public long? AssetKey { get; set; }
        public long? PortKey { get; set; }
        public long? PortSubTypeId { get; set; }
        public string? PortSubTypeName { get; set; }
        public long? RawMeasurementId { get; set; }
        public long? MeasurementKey { get; set; }
        public WqcPortDetails(long? assetKey, long? portKey, long? portSubTypeId, string portSubTypeName, long? rawMeasurementId, long? measurementKey)
        {
            AssetKey = assetKey;
            PortKey = portKey;
            PortSubTypeId = portSubTypeId;
            PortSubTypeName = portSubTypeName;
            RawMeasurementId = rawMeasurementId;
            MeasurementKey = measurementKey;
        }
        public WqcPortDetails()
        {

        }
    }
}
