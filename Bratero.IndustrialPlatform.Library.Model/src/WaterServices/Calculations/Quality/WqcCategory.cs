/*
 * Groups assets under a service category with red, yellow, green, site and offline counts, all
 * nullable. The counts are stored as given and nothing here derives them from WqcAssets, so the
 * caller must keep the two consistent.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcCategory
{
    public WqcCategory()
    {
        
    }
    public WqcCategory(long? serviceCategoryId, string? categoryName, long? redCount, long? yellowCount, long? greenCount, long? siteCount, long? offlineCount)
    {
        ServiceCategoryId = serviceCategoryId;
        CategoryName = categoryName;
        RedCount = redCount;
        YellowCount = yellowCount;
        GreenCount = greenCount;
        SiteCount = siteCount;
        OfflineCount = offlineCount;
    }
    
    /// <summary>
    /// Stores the passed list reference as it is. A null argument replaces the empty-list default
    /// with null.
    /// </summary>
    public WqcCategory(long? serviceCategoryId, string? categoryName, long? redCount, long? yellowCount, long? greenCount, long? siteCount, long? offlineCount, List<WqcAsset> wqcAssets)
    {
        ServiceCategoryId = serviceCategoryId;
        CategoryName = categoryName;
        RedCount = redCount;
        YellowCount = yellowCount;
        GreenCount = greenCount;
        SiteCount = siteCount;
        OfflineCount = offlineCount;
        WqcAssets = wqcAssets;
    }

    public long?  ServiceCategoryId {  get; set; }
    public string? CategoryName { get; set; }
    public long? RedCount { get; set; }
    public long? YellowCount { get; set; }
    public long? GreenCount { get; set; }
    public long? SiteCount { get; set; }
    public long? OfflineCount { get; set; }
    /// <summary>
    /// Empty by default, so the seven-argument overload leaves an empty asset list rather than
    /// null.
    /// </summary>
    public List<WqcAsset> WqcAssets { get; set; } = new List<WqcAsset>();
}
