/*
 * Reports the outcome of saving a measurement mapping. It holds status flags, an asset
 * offline-datasource controller status, and an integer key with a string value.
 */
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class SaveMapMeasurementResult
    {
        public bool Transaction { get; set; }
        public bool IsFlowAutoMapped { get; set; }
        public bool DatasourceLimitsExists { get; set; }
        public ControllerStatus AssetOfflineDatasource { get; set; }
        public int Key { get; set; }
        public string Value { get; set; }

        public SaveMapMeasurementResult()
        {

        }
    }
}
