/*
 * Stores the ordered measurement selection for one asset context point, with the id and partition
 * value both derived from that context point id.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class AssetMeasurements
    {
        private const int MODULO_DIVISOR = 1000;
        public string id { get; set; }
        public long PartitionBy { get; set; }
        public long AssetContextPointId { get; set; }
        public List<SelectedMeasurement> SelectedMeasurements { get; set; }

        public AssetMeasurements(long assetContextPointId, List<SelectedMeasurement> selectedMeasurements)
        {
            // The id is the context point id written as a decimal string, so 123456 becomes
            // "123456".
            this.id = $"{assetContextPointId}";
            this.AssetContextPointId = assetContextPointId;
            // Gives the remainder after dividing by 1000, so 123456 gives 456. Because C# keeps
            // the sign of the dividend, -1234 gives -234.
            this.PartitionBy = (assetContextPointId % MODULO_DIVISOR);
            this.SelectedMeasurements = selectedMeasurements;
        }
    }
}
