/*
 * Holds summary figures for a measurement's values, its low, high and target limits, and a list of
 * historical lite limits.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Limits;

namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class Statistic
    {
        /// <summary>
        /// Not nullable, so a missing latest value reads as 0, unlike the nullable figures that
        /// follow.
        /// </summary>
        public double LatestValue { get; set; }
        public string LatestDateTime { get; set; }
        public string Status { get; set; }
        public int DataPoint { get; set; }
        public double? Average { get; set; }
        public double? Sum { get; set; }
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public double? StandardDeviation { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? Target { get; set; }
        public List<DvAssetLimitLite> HistoricalLimits { get; set; }

        public Statistic()
        {
            // Starts empty rather than null, so callers can add to it directly.
            HistoricalLimits = new List<DvAssetLimitLite>();
        }
    }
}
