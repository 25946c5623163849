/*
 * Lists measurement details, reusing the ROTrainNormalization type, for one asset CpId.
 */
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Model.ROTrainNormalization;

namespace Bratero.IndustrialPlatform.Library.Model.InventoryAlarm
{
    public class InventoryAlarm
    {
        public long AssetCpId { get; set; }

        public List<MeasurementDetails> MeasurementDetails { get; set; }
    }
}
