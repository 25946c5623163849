using Bratero.IndustrialPlatform.Library.Base.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Overarching model for generating graph data at a site-to-site level.
/// </summary>
public class SsdDataVizGraphData
{
    /// <summary>
    /// All four members are null unless they are set.
    /// </summary>
    public Favorite favoriteData { get; set; }
    public FavoriteLite favoriteLiteData { get; set; }
    public List<DataVizSiteDetail> dataVizSiteDetail { get; set; }
    public DataVizGraphData dataVizGraphData { get; set; }
}

/// <summary>
/// Model for Ssd FavoriteData.
/// </summary>
public class SsdFavoriteData
{
    /// <summary>
    /// default! leaves the list null until it is assigned.
    /// </summary>
    public List<string> FavoriteIds { get; set; } = default!;
    public long SiteId { get; set; }
    /// <summary>
    /// DataAggregation and DataAggregationSsd are separate settings and are set independently.
    /// </summary>
    public int DataAggregation { get; set; }
    public int DataAggregationSsd { get; set; }
    public bool DownloadExcel { get; set; }
    public DateTime UserCurrentDate { get; set; }
}
