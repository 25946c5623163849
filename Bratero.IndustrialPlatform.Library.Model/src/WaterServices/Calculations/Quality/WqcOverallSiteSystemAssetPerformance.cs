/*
 * Holds a site's identity and location with a list of per-system performance entries. The
 * five-argument constructor chains to the six-argument one with a null DagId, so both paths set
 * the same fields. WqcSystemPerformance starts as an empty list.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcOverallSiteSystemAssetPerformance
{
    public WqcOverallSiteSystemAssetPerformance()
    {

    }

    /// <summary>
    /// Chaining keeps the assignments in one place, and DagId ends up null.
    /// </summary>
    public WqcOverallSiteSystemAssetPerformance(long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry)
        : this(null, siteId, siteName, siteCity, siteStateProvince, siteCountry)
    { }

    public WqcOverallSiteSystemAssetPerformance(long? dagId, long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry)
    {
        DagId = dagId;
        SiteId = siteId;
        SiteName = siteName;
        SiteCity = siteCity;
        SiteStateProvince = siteStateProvince;
        SiteCountry = siteCountry;
    }
    public long? DagId { get; set; }
    public long SiteId { get; set; }
    public string? SiteName { get; set; }
    public string? SiteCity { get; set; }
    public string? SiteStateProvince { get; set; }
    public string? SiteCountry { get; set; }

    public List<WqcSystemPerformance> WqcSystemPerformance { get; set; } = new List<WqcSystemPerformance>();
}
