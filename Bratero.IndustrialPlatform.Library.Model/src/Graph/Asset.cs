/*
 * Models an asset node in the context-point tree by extending TreeContextPoint with its area and
 * system points, nested sub-assets, ports, measurement points, properties, category data and
 * configuration. Each constructor that takes a source point passes it to the base constructor,
 * then copies a different subset of its other arguments onto properties. Anything a constructor
 * does not take keeps its default, so lists and strings stay null and ids stay zero. The lists are
 * stored as the references given, so later changes by the caller show through. No constructor sets
 * Services, so it is filled only through its setter.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Model.Graph.AssetProperties;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class Asset : TreeContextPoint
    {
        public TreeContextPoint AreaContextPoint { get; set; }
        public TreeContextPoint SystemContextPoint { get; set; }
        /// <summary>
        /// Child assets of the same type, so an asset can nest to any depth; null unless a
        /// constructor or caller sets it.
        /// </summary>
        public List<Asset> SubAssets { get; set; }
        public List<TreeContextPoint> Ports { get; set; }
        public List<TreeContextPoint> MeasurementPoints { get; set; }
        public AssetProperty AssetProperties { get; set; }
        public long CategoryId { get; set; }
        public string CategoryName { get; set; }
        public long SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        public string AssetLimitAlignmentStatusColor { get; set; }
        public AssetConfig AssetConfig { get; set; }
        public List<string> Services { get; set; }
        public List<string> AssetDataSourceTypes { get; set; }
        public Asset() : base()
        {
        }
        /// <summary>
        /// Builds an asset with only configuration, ports and data source types; area, system,
        /// sub-assets, properties and the category fields stay unset.
        /// </summary>
        public Asset(TreeContextPoint asset, AssetConfig assetConfig, List<TreeContextPoint> ports, List<string> assetDataSourceTypes) : base(asset)
        {
            AssetConfig = assetConfig;
            Ports = ports;
            AssetDataSourceTypes = assetDataSourceTypes;
        }
        /// <summary>
        /// AssetDataSourceTypes and MeasurementPoints are not taken here and stay null.
        /// </summary>
        public Asset(TreeContextPoint asset, TreeContextPoint areaContextPoint, TreeContextPoint systemContextPoint, List<Asset> subAssets, List<TreeContextPoint> ports,
            AssetProperty assetProperties, long categoryId, string categoryName, long subCategoryId, string subCategoryName, string assetLimitAlignmentStatusColor, AssetConfig assetConfig) : base(asset)
        {
            AreaContextPoint = areaContextPoint;
            SystemContextPoint = systemContextPoint;
            SubAssets = subAssets;
            Ports = ports;
            AssetProperties = assetProperties;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetLimitAlignmentStatusColor = assetLimitAlignmentStatusColor;
            AssetConfig = assetConfig;
        }
        /// <summary>
        /// Same as the constructor above but also takes measurement points; it is the only
        /// constructor that sets MeasurementPoints.
        /// </summary>
        public Asset(TreeContextPoint asset, TreeContextPoint areaContextPoint, TreeContextPoint systemContextPoint, List<Asset> subAssets, List<TreeContextPoint> ports,
           List<TreeContextPoint> measurementPoints, AssetProperty assetProperties, long categoryId, string categoryName, long subCategoryId, string subCategoryName, string assetLimitAlignmentStatusColor, AssetConfig assetConfig) : base(asset)
        {
            AreaContextPoint = areaContextPoint;
            SystemContextPoint = systemContextPoint;
            SubAssets = subAssets;
            Ports = ports;
            MeasurementPoints = measurementPoints;
            AssetProperties = assetProperties;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetLimitAlignmentStatusColor = assetLimitAlignmentStatusColor;
            AssetConfig = assetConfig;
        }
        /// <summary>
        /// Takes the category fields but not the status color or AssetConfig, which stay null.
        /// </summary>
        public Asset(TreeContextPoint asset, TreeContextPoint areaContextPoint, TreeContextPoint systemContextPoint, List<Asset> subAssets, List<TreeContextPoint> ports,
         AssetProperty assetProperties, long categoryId, string categoryName, long subCategoryId, string subCategoryName) : base(asset)
        {
            AreaContextPoint = areaContextPoint;
            SystemContextPoint = systemContextPoint;
            SubAssets = subAssets;
            Ports = ports;
            AssetProperties = assetProperties;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
        }
        
        /// <summary>
        /// Calls the parameterless base constructor, so no identity is copied from a source point;
        /// only the area, system, sub-asset, port and property fields are filled.
        /// </summary>
        public Asset(TreeContextPoint areaContextPoint, TreeContextPoint systemContextPoint, List<Asset> subAssets, List<TreeContextPoint> ports, AssetProperty assetProperties) : base()
        {
            AreaContextPoint = areaContextPoint;
            SystemContextPoint = systemContextPoint;
            SubAssets = subAssets;
            Ports = ports;
            AssetProperties = assetProperties;
        }
    }
}
