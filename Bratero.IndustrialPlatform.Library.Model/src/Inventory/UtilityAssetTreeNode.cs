/*
 * Adds status, readings, data source and location to an asset configuration for use as a tree
 * node.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityAssetTreeNode : UtilityAssetConfig
    {
        /// <summary>
        /// Hides the inherited Name. Code that holds this object as UtilityAssetConfig reads and
        /// writes the separate base Name instead.
        /// </summary>
        public new string Name { get; set; }

        public string ContextPointStatus { get; set; }

        public IList<DataSourceReadingsDetail> DataSourceReadingsDetails { get; set; }

        public UtilityDataSource DataSource { get; set; }

        public UtilityLocation Location { get; set; }
    }
}
