/*
 * Records an asset type for a site or for one asset, with an overall performance colour, a
 * percentage, or both. Four constructors set different subsets. The (siteId, assetTypeId, colour)
 * overload leaves AssetCpId at 0, and the last overload leaves the colour null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcAssetTypeCounts
{
    public WqcAssetTypeCounts()
    {
        
    }
    public WqcAssetTypeCounts(long siteId, long assetTypeId, string overallPerformanceColor)
    {
        SiteId = siteId;
        AssetTypeId = assetTypeId;
        OverallPerformanceColor = overallPerformanceColor;
    }

    /// <summary>
    /// Here the colour comes first and the asset id comes before the site id. Both ids are long, so
    /// the compiler does not catch swapped arguments, and the order must be checked by eye.
    /// </summary>
    public WqcAssetTypeCounts(string overallPerformanceColor, long assetCpIds, long siteIds, int assetTypeId)
    {
        SiteId = siteIds;
        AssetCpId = assetCpIds;
        OverallPerformanceColor = overallPerformanceColor;
        AssetTypeId = assetTypeId;
    }

    public WqcAssetTypeCounts(string overallPerformanceColor, long assetCpId, long siteId, int assetTypeId, double? overallAssetPerformancePct)
    {
        SiteId = siteId;
        AssetCpId = assetCpId;
        OverallPerformanceColor = overallPerformanceColor;
        AssetTypeId = assetTypeId;
        OverallAssetPerformancePct = overallAssetPerformancePct;
    }

    public WqcAssetTypeCounts(long assetCpId, long siteId, long assetTypeId, double? overallAssetPerformancePct)
    {
        SiteId=siteId;
        AssetCpId=assetCpId;
        AssetTypeId=assetTypeId;
        OverallAssetPerformancePct=overallAssetPerformancePct;
    }
    
    public long SiteId { get; set; }
    public long AssetCpId { get; set; }
    public long AssetTypeId { get; set; }
    public string? OverallPerformanceColor { get; set; }
    public double? OverallAssetPerformancePct { get; set; }
}
