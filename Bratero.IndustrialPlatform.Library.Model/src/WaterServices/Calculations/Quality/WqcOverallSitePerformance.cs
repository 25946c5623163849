/*
 * Exposes the overall site performance entity as a model type and adds no members of its own. The
 * parameterized constructor passes every argument to the WqOverallSitePerformanceEntity
 * constructor in the same order. The arguments cover location, asset count, the overall score, and
 * four per-system percentage and colour pairs.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;
using Bratero.IndustrialPlatform.Library.Entity.WaterServices.Quality;

public class WqcOverallSitePerformance: WqOverallSitePerformanceEntity
{
    public WqcOverallSitePerformance()
    {
        
    }

    /// <summary>
    /// Argument order must match the base signature exactly. Because the double?/string? pairs sit
    /// next to each other, swapping two systems' pairs still compiles.
    /// </summary>
    public WqcOverallSitePerformance(long siteId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, double? latitude, double? longitude, long? numberofAssets, double? overallPerformancePct, string? overallPerformanceColor, double? coolingSystemsPct, string? coolingSystemColor, double? boilerSystemsPct, string? boilerSystemsColor, double? pretreatmentSystemsPct, string? pretreatmentSystemsColor, double? wastewaterSystemsPct, string? wastewaterSystemsColor ) : base(siteId, siteName, siteCity, siteStateProvince, siteCountry, latitude, longitude, numberofAssets, overallPerformancePct, overallPerformanceColor, coolingSystemsPct, coolingSystemColor, boilerSystemsPct, boilerSystemsColor, pretreatmentSystemsPct, pretreatmentSystemsColor, wastewaterSystemsPct, wastewaterSystemsColor)
    {

    }

}
