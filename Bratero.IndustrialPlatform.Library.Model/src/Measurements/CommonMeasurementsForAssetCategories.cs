using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    /// <summary>
    /// Wraps the per-category measurement lists under a single document id.
    /// </summary>
    public class CommonMeasurementsForAssetCategories
    {
        public string Id { get; set; }

        public List<AssetCategoryMeasurements> AssetCategoryMeasurements { get; set; }
    }
}
