namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System;

    using Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

    /// <summary>
    /// WaterQualityCentral - Trend Assets.
    /// </summary>
    public class WqcTrendAssetMany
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
        /// Gets or sets the AssetId.
        /// </summary>
        public long? AssetId { get; set; }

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
        /// Gets or sets the MeasurementDate.
        /// </summary>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementPerformancePct.
        /// </summary>
        public double? MeasurementPerformancePct { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAssetMany"/>.
        /// </summary>
        public WqcTrendAssetMany()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAssetMany"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="siteName">Site name.</param>
        /// <param name="siteCity">Site city.</param>
        /// <param name="siteStateProvince">Site state/prov.</param>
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
        public WqcTrendAssetMany(long? dagId, long siteId, string siteName, string siteCity, string siteStateProvince, long? assetId, string assetName, long? assetSubTypeId, string assetSubTypeName, long? measurementId, string measurementName, long? stuiId, string stuiName, long? stuiTypeId, string stuiTypeName, string condition, DateTime measurementDate, double? measurementPerformancePct)
        {
            // Each argument is copied to the property of the same name. Ids, names, Stui fields
            // and percent may be null, while SiteId and MeasurementDate always hold a value. One
            // instance is one measurement on one date for one asset, so a trend is a set of these
            // rows.
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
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
    }
}
