namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System;

    using Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;
    using Newtonsoft.Json;

    /// <summary>
    /// WaterQualityCentral - Trend Systems.
    /// </summary>
    public class WqcTrendSystemMany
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
        /// Gets or sets the Site.SiteName.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteCity.
        /// </summary>
        public string SiteCity { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteStateProvince.
        /// </summary>
        public string SiteStateProvince { get; set; }

        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long? SystemId { get; set; }

        /// <summary>
        /// Gets or sets the SystemName.
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeId.
        /// </summary>
        public long? SystemSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeName.
        /// </summary>
        public string SystemSubTypeName { get; set; }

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
        /// Gets or sets the AssetSubTypeResourceName.
        /// </summary>
        [JsonIgnore]
        public string AssetSubTypeResourceName { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementId.
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementName.
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementResourceName.
        /// </summary>
        [JsonIgnore]
        public string MeasurementResourceName { get; set; }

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
        /// Gets or sets the Display ID.
        /// </summary>
        public string DisplayId
        {
            get
            {
                // Same key layout as WqcMeasurementPerformanceMany.DisplayId, so rows from both
                // can be matched by this string. A null SystemId, Stui or Condition leaves an
                // empty segment.
                return $"{SiteId}-{SystemId}-{AssetId}-{MeasurementId}-{StuiId}-{StuiTypeId}-{Condition}-";
            }
        }

        /// <summary>
        /// Gets or sets the MeasurementDate.
        /// </summary>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementPerformancePct.
        /// </summary>
        public double? MeasurementPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the SiteCountry.
        /// </summary>
        public string SiteCountry { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSystemMany"/>.
        /// </summary>
        public WqcTrendSystemMany()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSystemMany"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="siteName">Site name.</param>
        /// <param name="siteCity">Site city.</param>
        /// <param name="siteStateProvince">Site state/prov.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        /// <param name="measurementId">Measurement unique identifier.</param>
        /// <param name="measurementName">Measurement name.</param>
        /// <param name="stuiId">STUI unique identifier.</param>
        /// <param name="stuiName">STUI name.</param>
        /// <param name="stuiTypeId">STUI type identifier.</param>
        /// <param name="stuiTypeName">STUI type name.</param>
        /// <param name="condition">Condition.</param>
        /// <param name="measurementDate">Measurement date.</param>
        /// <param name="measurementPerformancePct">Measurement performance percent.</param>
        public WqcTrendSystemMany(long? dagId, long siteId, string siteName, string siteCity, string siteStateProvince, long? systemId, string systemName, long? systemSubTypeId, string systemSubTypeName, long assetId, string assetName, long? assetSubTypeId, string assetSubTypeName, long measurementId, string measurementName, long? stuiId, string stuiName, long? stuiTypeId, string stuiTypeName, string condition, DateTime measurementDate, double? measurementPerformancePct)
        {
            // Full trend row: one measurement value on one date. SiteCountry and
            // MeasurementResourceName are not set and stay null.
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiId = stuiId;
            StuiName = stuiName;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            Condition = condition;
            MeasurementDate = measurementDate;
            MeasurementPerformancePct = measurementPerformancePct;
        }

        /// <summary>
        /// Builds the site, system and asset part only. Measurement fields stay at 0 or null and
        /// MeasurementDate stays DateTime.MinValue. The int? subtypes widen to long?. The resource
        /// name is excluded from Newtonsoft.Json output by its JsonIgnore.
        /// </summary>
        public WqcTrendSystemMany(long? dagId, long siteId, long? systemId, long assetId, string siteName, string siteCity, string siteStateProvince, string systemName, int? systemSubTypeId, string systemSubTypeName, string assetName, int? assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName)
        {
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
        }
    }
}
