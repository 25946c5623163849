/*
 * Stores two per-asset flags, asset performance and measurement bucket, keyed by context point id.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.AssetDetails
{
    public class AssetDetailsSettings
    {
        public long ContextPointId { get; set; }
        public bool IsAssetPerformance { get; set; }
        public bool IsMeasurementBucket { get; set; }
        public DateTime CreatedOn { get; set; }

        public AssetDetailsSettings()
        {

        }

        /// <summary>
        /// CreatedOn is not set here, so it holds default(DateTime) until a caller assigns it.
        /// </summary>
        public AssetDetailsSettings(long contextPointId, bool isAssetPerformance, bool isMeasurementBucket)
        {
            this.ContextPointId = contextPointId;
            this.IsAssetPerformance = isAssetPerformance;
            this.IsMeasurementBucket = isMeasurementBucket;
        }
    }
}
