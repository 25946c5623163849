/*
 * Describes one site's location, asset count, overall performance percentage and colour, and a
 * list of per-category performance entries. One constructor takes a ready-made category list. The
 * other builds a list with exactly one WqcPerformanceCategory from flat values, so a site with
 * several categories arrives as several objects holding one category each. No constructor sets
 * Message.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcCategoryOverallSitePerformance
{
    public WqcCategoryOverallSitePerformance()
    {

    }

    /// <summary>
    /// IsSiteHasPartialWqAccess is not set and stays false. The passed list replaces the empty
    /// default, and a null argument leaves PerformanceCategory null.
    /// </summary>
    public WqcCategoryOverallSitePerformance(long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, double? latitude, double? longitude, long? numberofAssets, double? overallPerformancePct, string? overallPerformanceColor, List<WqcPerformanceCategory> performanceCategory)
    {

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
        PerformanceCategory= performanceCategory;
    }
    /// <summary>
    /// Every call yields exactly one category entry. For example, three categories for one site
    /// need three such objects, each with a one-element PerformanceCategory list.
    /// </summary>
    public WqcCategoryOverallSitePerformance(long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry,bool isSiteHasPartialWqAccess, double? latitude, double? longitude, long? numberofAssets, double? overallPerformancePct, string? overallPerformanceColor, long? serviceCategoryId, string? categoryName, double? performancePercent, string? performanceColor, long sortOrder)
    {

        SiteId = siteId;
        SiteName = siteName;
        SiteCity = siteCity;
        SiteStateProvince = siteStateProvince;
        SiteCountry = siteCountry;
        IsSiteHasPartialWqAccess = isSiteHasPartialWqAccess;
        Latitude = latitude;
        Longitude = longitude;
        NumberofAssets = numberofAssets;
        OverallPerformancePct = overallPerformancePct;
        OverallPerformanceColor = overallPerformanceColor;
        // sortOrder is stored in the category's SortOrder, which Newtonsoft.Json leaves out of its
        // output.
        PerformanceCategory = new List<WqcPerformanceCategory>
        {
            new WqcPerformanceCategory(serviceCategoryId,categoryName,performancePercent,performanceColor, sortOrder)
        };
    }

    public long SiteId { get; set; }
    public string? SiteName { get; set; }
    public string? SiteCity { get; set; }
    public string? SiteStateProvince { get; set; }
    public string? SiteCountry { get; set; }
    public bool IsSiteHasPartialWqAccess { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public long? NumberofAssets { get; set; }
    public double? OverallPerformancePct { get; set; }
    public string? OverallPerformanceColor { get; set; }
    public string? Message { get; set; }
    public List<WqcPerformanceCategory> PerformanceCategory { get; set; } = new List<WqcPerformanceCategory>();
}
