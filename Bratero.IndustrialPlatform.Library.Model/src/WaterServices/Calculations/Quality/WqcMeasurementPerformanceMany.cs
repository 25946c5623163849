namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality
{
    /// <summary>
    /// WaterQualityCentral - Measurement performance.
    /// </summary>
    public class WqcMeasurementPerformanceMany
    {
        /// <summary>
        /// Gets or sets the Dag identifier.
        /// </summary>
        public long? DagId { get; set; }

        /// <summary>
        /// Gets or sets the SiteId.
        /// </summary>
        public long SiteId { get; set; }

        /// <summary>
        /// Gets or sets the SiteName.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the SiteLocation.
        /// </summary>
        public string SiteLocation { get; set; }

        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long? SystemId { get; set; }

        /// <summary>
        /// Gets or sets the SystemName.
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the SystemTypeId.
        /// </summary>
        public long? SystemTypeId { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeId.
        /// </summary>
        public long? SystemSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeName.
        /// </summary>
        public string SystemSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformancePct.
        /// </summary>
        public double? OverallPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformanceColor.
        /// </summary>
        public string OverallPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the AssetId.
        /// </summary>
        public long AssetId { get; set; }

        /// <summary>
        /// Gets or sets the AssetName.
        /// </summary>
        public string AssetName { get; set; }

        /// <summary>
        /// Gets or sets the AssetSubTypeId.
        /// </summary>
        public long? AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the AssetSubTypeName.
        /// </summary>
        public string AssetSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the AssetPerformanceColor.
        /// </summary>
        public string AssetPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the AssetPerformancePct.
        /// </summary>
        public double? AssetPerformancePct { get; set; }

        /// <summary>
        /// Gets the Display name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Parts are joined with '-', with a trailing '-'. A null part gives an empty
                // segment, so names "North", "A", "Pump", "pH" with no Stui or Condition give
                // "North-A-Pump-pH----".
                return $"{SiteName}-{SystemName}-{AssetName}-{MeasurementName}-{StuiName}-{StuiTypeName}-{Condition}-";
            }
        }

        /// <summary>
        /// Gets the Display ID.
        /// </summary>
        public string DisplayId
        {
            get
            {
                // Same layout as DisplayName but built from ids, so it can serve as a grouping
                // key. Rows that differ only in names share one id. With SiteId 5, SystemId 7,
                // AssetId 9, MeasurementId 3 and the rest null it reads "5-7-9-3----".
                return $"{SiteId}-{SystemId}-{AssetId}-{MeasurementId}-{StuiId}-{StuiTypeId}-{Condition}-";
            }
        }

        /// <summary>
        /// Gets or sets the MeasurementId.
        /// </summary>
        public long? MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementName.
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the StuiId.
        /// </summary>
        public long? StuiId { get; set; }

        /// <summary>
        /// Gets or sets the StuiName.
        /// </summary>
        public string StuiName { get; set; }

        /// <summary>
        /// Gets or sets the StuiTypeId.
        /// </summary>
        public long? StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the StuiTypeName.
        /// </summary>
        public string StuiTypeName { get; set; }

        /// <summary>
        /// Gets or sets the Condition.
        /// </summary>
        public string Condition { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementPerformance.
        /// </summary>
        public double? MeasurementPerformance { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementPerformanceColor.
        /// </summary>
        public string MeasurementPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the Datasource.
        /// </summary>
        public string Datasource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcMeasurementPerformanceMany"/>.
        /// </summary>
        public WqcMeasurementPerformanceMany()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcMeasurementPerformanceMany"/>.
        /// </summary>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="overallPerformancePct">Overall performance percent.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        /// <param name="assetPerformanceColor">Asset performance color.</param>
        /// <param name="assetPerformancePct">Asset performance percent.</param>
        /// <param name="measurementId">Measurement unique identifier.</param>
        /// <param name="measurementName">Measurement name.</param>
        /// <param name="measurementPerformance">Measurement performance.</param>
        /// <param name="datasource">Data source.</param>
        public WqcMeasurementPerformanceMany(long siteId, long? systemId, long assetId, string systemName, long? systemSubTypeId, string systemSubTypeName, double? overallPerformancePct, string overallPerformanceColor, string assetName, long? assetSubTypeId, string assetSubTypeName, string assetPerformanceColor, double? assetPerformancePct, long? measurementId, string measurementName, double? measurementPerformance, string datasource)
        {
            // The Stui fields and Condition are not among the arguments and stay null, so their
            // DisplayId and DisplayName segments are empty. DagId and SystemTypeId also stay null.
            SiteId = siteId;
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformanceColor = assetPerformanceColor;
            AssetPerformancePct = assetPerformancePct;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            MeasurementPerformance = measurementPerformance;
            Datasource = datasource;
        }
    }
}
