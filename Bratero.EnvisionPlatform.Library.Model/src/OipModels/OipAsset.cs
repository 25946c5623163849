/*
 * Extends ContextPoint with an asset performance percentage and a colour label, passing the eight
 * context point values to the base constructor.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipAsset : ContextPoint
    { 
        /// <summary>
        /// Nullable; a null argument is kept as given and stays distinct from 0.
        /// </summary>
        public Nullable<double> AssetPerformancePct { get; set; }

        /// <summary>
        /// The initializer gives "Grey" on both construction paths before any constructor body
        /// runs.
        /// </summary>
        public string AssetPerformanceColor { get; set; } = "Grey";

        public OipAsset() { }

        public OipAsset(long contextPointId,
                         string contextPointName,
                         int contextPointStatusTypeId,
                         int contextPointTypeId,
                         int contextPointSubTypeId,
                         string contextPointSubTypeName,
                         string contextPointStatusTypePrettyName,
                         string contextPointTypePrettyName,
                         Nullable<double> assetPerformancePct,
                         string assetPerformanceColor) :
                         base(contextPointId,
                              contextPointName,
                              contextPointStatusTypeId,
                              contextPointTypeId,
                              contextPointSubTypeId,
                              contextPointSubTypeName,
                              contextPointStatusTypePrettyName,
                              contextPointTypePrettyName)
        {
            this.AssetPerformancePct = assetPerformancePct;
            // A null or empty argument keeps "Grey", and any other text replaces it, even a single
            // space. For example, "" leaves "Grey" and " " stores " ".
            if (!string.IsNullOrEmpty(assetPerformanceColor)) { this.AssetPerformanceColor = assetPerformanceColor; }
        }
    }
}
