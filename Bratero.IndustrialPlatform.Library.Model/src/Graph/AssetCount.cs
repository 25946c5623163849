/*
 * Carries per-site totals of assets and data sources, with how many of each still need mapping,
 * optionally planned and inventory asset counts, and a per-data-source breakdown. The four
 * constructors are overloads, each taking a larger set of these values. Counts a constructor
 * leaves out stay 0, and DataSourceCounts stays null unless a list-taking overload is used.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetCount
    {
        public int TotalAssets { get; set; }
        public int TotalAsssetsToBeMapped { get; set; }
        public int TotalDataSources { get; set; }
        public int TotalDataSourcesToBeMapped { get; set; }
        public int TotalAssetsPlanned { get; set; }
        public int InventoryAssetCounts { get; set; }
        public string SiteName { get; set; }
        /// <summary>
        /// Null unless one of the two list-taking constructors is used or it is set directly.
        /// </summary>
        public List<DataSourceCount> DataSourceCounts { get; set; }

        public AssetCount()
        {
        }

        public AssetCount(int totalAssets, int totalAsssetsToBeMapped, int totalDataSources, int totalDataSourcesToBeMapped, string siteName)
        {
            TotalAssets = totalAssets;
            TotalAsssetsToBeMapped = totalAsssetsToBeMapped;
            TotalDataSources = totalDataSources;
            TotalDataSourcesToBeMapped = totalDataSourcesToBeMapped;
            SiteName = siteName;
        }

        public AssetCount(int totalAssets, int totalAsssetsToBeMapped, int totalDataSources, int totalDataSourcesToBeMapped, string siteName, List<DataSourceCount> dataSourceCounts)
        {
            TotalAssets = totalAssets;
            TotalAsssetsToBeMapped = totalAsssetsToBeMapped;
            TotalDataSources = totalDataSources;
            TotalDataSourcesToBeMapped = totalDataSourcesToBeMapped;
            SiteName = siteName;
            DataSourceCounts = dataSourceCounts;
        }

        /// <summary>
        /// The leading counts are all int in the same order across overloads, so swapping two by
        /// position compiles silently. For example, (10, 3, 5, 2, ...) means 10 assets with 3 to
        /// map and 5 data sources with 2 to map.
        /// </summary>
        public AssetCount(int totalAssets, int totalAsssetsToBeMapped, int totalDataSources, int totalDataSourcesToBeMapped, int totalassetsplanned, int inventoryassetcounts, string siteName)
        {
            TotalAssets = totalAssets;
            TotalAsssetsToBeMapped = totalAsssetsToBeMapped;
            TotalDataSources = totalDataSources;
            TotalDataSourcesToBeMapped = totalDataSourcesToBeMapped;
            TotalAssetsPlanned = totalassetsplanned;
            InventoryAssetCounts = inventoryassetcounts;
            SiteName = siteName;
        }
        /// <summary>
        /// The only constructor that sets every property.
        /// </summary>
        public AssetCount(int totalAssets, int totalAsssetsToBeMapped, int totalDataSources, int totalDataSourcesToBeMapped, int totalassetsplanned, int inventoryassetcounts, string siteName, List<DataSourceCount> dataSourceCounts)
        {
            TotalAssets = totalAssets;
            TotalAsssetsToBeMapped = totalAsssetsToBeMapped;
            TotalDataSources = totalDataSources;
            TotalDataSourcesToBeMapped = totalDataSourcesToBeMapped;
            TotalAssetsPlanned = totalassetsplanned;
            InventoryAssetCounts = inventoryassetcounts;
            SiteName = siteName;
            DataSourceCounts = dataSourceCounts;
        }

    }
}
