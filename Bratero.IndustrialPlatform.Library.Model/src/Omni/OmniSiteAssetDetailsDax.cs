namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniSiteAssetDetailsDax
    /// </summary>
    public class OmniSiteAssetDetailsDax
    {
        /// <summary>
        /// Gets or sets the site identifier.
        /// </summary>
        /// <value>
        /// The site identifier.
        /// </value>
        public long SiteId { get; set; }

        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public long SystemId { get; set; }

        /// <summary>
        /// Gets or sets the asset identifier.
        /// </summary>
        /// <value>
        /// The asset identifier.
        /// </value>
        public long AssetId { get; set; }
        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        public string AssetName { get; set; }
        /// <summary>
        /// Gets or sets the type of the asset sub.
        /// </summary>
        /// <value>
        /// The type of the asset sub.
        /// </value>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the port identifier.
        /// </summary>
        /// <value>
        /// The port identifier.
        /// </value>
        public long PortId { get; set; }
        /// <summary>
        /// Gets or sets the type of the port.
        /// </summary>
        /// <value>
        /// The type of the port.
        /// </value>
        public long PortTypeId { get; set; }

        /// <summary>
        /// Gets or sets the type of the port sub.
        /// </summary>
        /// <value>
        /// The type of the port sub.
        /// </value>
        public long PortSubTypeId { get; set; }
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the related measurement identifier.
        /// </summary>
        /// <value>
        /// The related measurement identifier.
        /// </value>
        public long RelatedMeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int StuiId { get; set; }

        /// <summary>
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public int StuiTypeId { get; set; }
        /// <summary>
        /// Gets or sets the asset status.
        /// </summary>
        /// <value>
        /// The asset status.
        /// </value>
        public string AssetStatus { get; set; }

        /// <summary>
        /// Gets or sets the asset status PCT.
        /// </summary>
        /// <value>
        /// The asset status PCT.
        /// </value>
        public double? AssetStatusPct { get; set; }

        /// <summary>
        /// Gets or sets the color of the asset status.
        /// </summary>
        /// <value>
        /// The color of the asset status.
        /// </value>
        public StatusColor? AssetStatusColor { get; set; }

        /// <summary>
        /// Gets or sets the measurement performance PCT.
        /// </summary>
        /// <value>
        /// The measurement performance PCT.
        /// </value>
        public double? MeasurementPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the measurement performance color.
        /// </summary>
        /// <value>
        /// The measurement performance color.
        /// </value>
        public StatusColor? MeasurementPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the latest value.
        /// </summary>
        /// <value>
        /// The latest value.
        /// </value>
        public double? LatestValue { get; set; }

        /// <summary>
        /// Gets or sets the first value.
        /// </summary>
        /// <value>
        /// The first value.
        /// </value>
        public double? FirstValue { get; set; }

        /// <summary>
        /// Gets or sets the average value.
        /// </summary>
        /// <value>
        /// The average value.
        /// </value>
        public double? AverageValue { get; set; }

        /// <summary>
        /// Gets or sets the percent change.
        /// </summary>
        /// <value>
        /// The percent change.
        /// </value>
        public double? PercentChange { get; set; }
        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the mapped cp identifier.
        /// </summary>
        /// <value>
        /// The mapped cp identifier.
        /// </value>
        public long MappedCpId { get; set;}
    }
}
