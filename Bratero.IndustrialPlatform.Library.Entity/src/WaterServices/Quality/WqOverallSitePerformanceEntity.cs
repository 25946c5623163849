/*
 * Holds one site's water quality performance as plain properties. It can be created empty or from
 * all eighteen values. Nothing in the class computes a percentage or picks a colour, so every
 * value is stored exactly as given.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.WaterServices.Quality
{
    /// <summary>
    /// Water quality performance of one site: location, asset count, the overall percentage and
    /// colour, and a percentage and colour for each system kind (cooling, boiler, pretreatment,
    /// wastewater).
    /// </summary>
    public class WqOverallSitePerformanceEntity
    {
        /// <summary>
        /// The only non-nullable property, so an empty instance still has SiteId 0.
        /// </summary>
        public long SiteId { get; set; }
        public string? SiteName { get; set; }
        public string? SiteCity { get; set; }
        public string? SiteStateProvince { get; set; }
        public string? SiteCountry { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable on their own, so a site may carry one without the
        /// other.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        /// <summary>
        /// A nullable count, so null and zero assets stay distinct.
        /// </summary>
        public long? NumberofAssets { get; set; }
        /// <summary>
        /// Each percentage is a nullable double paired with a nullable colour string, and either
        /// one can be null without the other.
        /// </summary>
        public double? OverallPerformancePct { get; set; }
        public string? OverallPerformanceColor { get; set; }
        public double? CoolingSystemsPct { get; set; }
        public string? CoolingSystemColor { get; set; }
        public double? BoilerSystemsPct { get; set; }
        public string? BoilerSystemsColor { get; set; }
        public double? PretreatmentSystemsPct { get; set; }
        public string? PretreatmentSystemsColor { get; set; }
        public double? WastewaterSystemsPct { get; set; }
        public string? WastewaterSystemsColor { get; set; }

        /// <summary>
        /// Leaves SiteId at 0 and every other property null.
        /// </summary>
        public WqOverallSitePerformanceEntity()
        {
        }

        /// <summary>
        /// Arguments follow property order, each percentage just before its colour: overall,
        /// cooling, boiler, pretreatment, then wastewater.
        /// </summary>
        public WqOverallSitePerformanceEntity(long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, double? latitude, double? longitude, long? numberofAssets, double? overallPerformancePct, string? overallPerformanceColor, double? coolingSystemsPct, string? coolingSystemColor, double? boilerSystemsPct, string? boilerSystemsColor, double? pretreatmentSystemsPct, string? pretreatmentSystemsColor, double? wastewaterSystemsPct, string? wastewaterSystemsColor)
        {
            // Assigns every argument unchanged, with no range or null checks.
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SiteCountry = siteCountry;
            Latitude = latitude;
            Longitude = longitude;
            NumberofAssets = numberofAssets;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
            CoolingSystemsPct = coolingSystemsPct;
            CoolingSystemColor = coolingSystemColor;
            BoilerSystemsPct = boilerSystemsPct;
            BoilerSystemsColor = boilerSystemsColor;
            PretreatmentSystemsPct = pretreatmentSystemsPct;
            PretreatmentSystemsColor = pretreatmentSystemsColor;
            WastewaterSystemsPct = wastewaterSystemsPct;
            WastewaterSystemsColor = wastewaterSystemsColor;
        }
    }
}
