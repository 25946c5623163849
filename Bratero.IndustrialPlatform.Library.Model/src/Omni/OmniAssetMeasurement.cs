/*
 * One measurement on an asset, with its latest and average values and change, its port and unit
 * ids, and its performance percentage and color. The performance values are also exposed through
 * IOmniPerformanceDetails.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniAssetMeasurement : IOmniPerformanceDetails
    {
        public long MeasurementId { get; set; }

        public string MeasurementName { get; set; }

        public long RelatedMeasurementId { get; set; }

        public double? MeasurementPerformancePct { get; set; }

        public StatusColor? MeasurementPerformanceColor { get; set; }
        /// <summary>
        /// Interface view of MeasurementPerformancePct; writes through it update that property.
        /// </summary>
        double? IOmniPerformanceDetails.StatusPct
        {
            get => this.MeasurementPerformancePct;
            set => this.MeasurementPerformancePct = value;
        }
        StatusColor IOmniPerformanceDetails.StatusColor
        {
            // Throws InvalidOperationException if MeasurementPerformanceColor is null when read
            // through the interface.
            get => this.MeasurementPerformanceColor.Value;
            set => this.MeasurementPerformanceColor = value;
        }
        public double? LatestValue { get; set; }
        public double? AverageValue { get; set; }

        public double? PercentChange { get; set; }

        public string SubUnits { get; set; }

        public int Order { get; set; }
        public long PortTypeId { get; set; }
        public long PortSubTypeId { get; set; }
        public long StuiId { get; set; }
        public long StuiTypeId { get; set; }
        public long RelatedMeasurementMappedCpType { get; set; }
        public long MappedCpId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public int InstanceId { get; set; }
        /// <summary>
        /// Defaults to false rather than null, so null appears only when a caller assigns it.
        /// </summary>
        public bool? IsDefault { get; set; } = false;
    }
}
