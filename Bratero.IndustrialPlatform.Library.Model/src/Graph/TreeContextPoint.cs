/*
 * Extends ContextPoint with what an asset tree node needs: its order, parent id, deletion flag,
 * measurement and data source maps, configured data types and a measurement count. The two
 * identifier properties each build a string from ContextPointId or ContextPointIdParent through
 * one format the first time they are read while empty. They then cache that string until it is
 * assigned again. The constructors that copy or wrap another context point read its DagId.Value,
 * so they throw if the source has no group id.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class TreeContextPoint : ContextPoint
    {
        /// <summary>
        /// One placeholder, filled with a numeric id: context point 42 gives "PlatformCoreGuid-42".
        /// </summary>
        private const string ASSET_TREE_GUID = @"PlatformCoreGuid-{0}";
        /// <summary>
        /// Backing fields; each stays null until its getter builds a value or its setter assigns
        /// one.
        /// </summary>
        private string mContextPointIdentifier;
        private string mContextPointIdentifierParent;

        public int OrderInTree { get; set; }
        public bool IsDeleted { get; set; }
        public long ContextPointIdParent { get; set; }
        public List<DatasourceMeasurementMap> DatasourceMeasurementMaps { get; set; }
        public List<MeasurementContextPointMap> MeasurementContextPointMaps { get; set; }
        public string DataTypesConfig { get; set; }
        public List<string> ConfiguredDataTypes { get; set; }
        public int MeasurementsCount { get; set; }
        public bool IsServiceEnabled { get; set; }
        public ControllerStatus AssetOfflineDatasource { get; set; }
        public string ContextPointIdentifier
        {
            get
            {
                // Empty or whitespace counts as unset, so assigning null or "" makes the next read
                // rebuild the value from ContextPointId. Once built, the value is not refreshed if
                // ContextPointId changes later.
                if (string.IsNullOrWhiteSpace(mContextPointIdentifier))
                {
                    mContextPointIdentifier = string.Format(ASSET_TREE_GUID, ContextPointId);
                }
                return mContextPointIdentifier;
            }
            set { mContextPointIdentifier = value; }
        }
        public string ContextPointIdentifierParent
        {
            get
            {
                if (string.IsNullOrWhiteSpace(mContextPointIdentifierParent))
                {
                    // If ContextPointIdParent is still 0 at the first read, "PlatformCoreGuid-0"
                    // is cached. That string is kept even after the parent id is set.
                    mContextPointIdentifierParent = string.Format(ASSET_TREE_GUID, ContextPointIdParent);
                }
                return mContextPointIdentifierParent;
            }
            set { mContextPointIdentifierParent = value; }
        }
        public TreeContextPoint() : base()
        { }

        /// <summary>
        /// Wraps a plain ContextPoint; every tree-specific field keeps its default.
        /// </summary>
        public TreeContextPoint(ContextPoint cp) : base(cp.ContextPointId, cp.ContextPointName, (int)cp.ContextPointStatusType, (int)cp.ContextPointType, cp.ContextPointSubTypeId, cp.ContextPointSubTypeName,
            (int)cp.ContextPointSourceType, cp.SourceIdentifier, cp.CreatedOn, cp.RetiredOn, cp.ModifiedBy, cp.ModifiedOn, cp.CanReadWrite, cp.DagId.Value)
        { }

        /// <summary>
        /// Copies order, deletion flag and parent id, and shares the source's
        /// DatasourceMeasurementMaps list rather than cloning it. MeasurementContextPointMaps, data
        /// type config, counts and cached identifiers are not copied, so the copy rebuilds its
        /// identifiers from the ids.
        /// </summary>
        public TreeContextPoint(TreeContextPoint cp)
            : base(cp.ContextPointId, cp.ContextPointName, (int)cp.ContextPointStatusType, (int)cp.ContextPointType, cp.ContextPointSubTypeId, cp.ContextPointSubTypeName,
            (int)cp.ContextPointSourceType, cp.SourceIdentifier, cp.CreatedOn, cp.RetiredOn, cp.ModifiedBy, cp.ModifiedOn, cp.CanReadWrite, cp.DagId.Value)
        {
            OrderInTree = cp.OrderInTree;
            IsDeleted = cp.IsDeleted;
            DatasourceMeasurementMaps = cp.DatasourceMeasurementMaps;
            ContextPointIdParent = cp.ContextPointIdParent;
        }

        /// <summary>
        /// Takes the tree fields as arguments instead of reading them from another node; the list
        /// passed in is stored as given.
        /// </summary>
        public TreeContextPoint(ContextPoint cp, int orderInTree, bool isDeleted, List<DatasourceMeasurementMap> lstDatasourceMeasurementMaps, long contextPointIdParent) : 
            base(cp.ContextPointId, cp.ContextPointName, (int)cp.ContextPointStatusType, (int)cp.ContextPointType, cp.ContextPointSubTypeId, cp.ContextPointSubTypeName, 
                (int)cp.ContextPointSourceType, cp.SourceIdentifier, cp.CreatedOn, cp.RetiredOn, cp.ModifiedBy, cp.ModifiedOn, cp.CanReadWrite, cp.DagId.Value)
        {
            OrderInTree = orderInTree;
            IsDeleted = isDeleted;
            DatasourceMeasurementMaps = lstDatasourceMeasurementMaps;
            ContextPointIdParent = contextPointIdParent;
        }

        /// <summary>
        /// Uses the parameterless ContextPoint constructor and then sets only these five fields
        /// through the properties.
        /// </summary>
        public TreeContextPoint(long dagId, long contextPointId, string contextPointName, int contextPointStatusType, int contextPointType)
        {
            DagId = dagId;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointStatusType = (ContextPointStatusType)contextPointStatusType;
            ContextPointType = (ContextPointType)contextPointType;
        }

        public TreeContextPoint(List<MeasurementContextPointMap> measurementContextPointMapList)
        {
            MeasurementContextPointMaps = measurementContextPointMapList;
        }

        /// <summary>
        /// The only constructor that creates ConfiguredDataTypes, as an empty list; every other one
        /// leaves it null.
        /// </summary>
        public TreeContextPoint(string contextPointName, long contextPointId, string dataTypeConfig, int measurementsCount)
        {
            ContextPointName = contextPointName;
            ContextPointId = contextPointId;
            DataTypesConfig = dataTypeConfig;
            MeasurementsCount = measurementsCount;
            ConfiguredDataTypes = new List<string>();
        }

        public TreeContextPoint(long contextPointId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
        }

        /// <summary>
        /// assetCpId becomes the parent id, so ContextPointIdentifierParent is built from the
        /// asset's context point id.
        /// </summary>
        public TreeContextPoint(string contextPointName, long contextPointId, string dataTypeConfig, int measurementsCount, int contextPointTypeId, int contextPointSubTypeId, long assetCpId, long dagId)
        {
            ContextPointName = contextPointName;
            ContextPointId = contextPointId;
            DataTypesConfig = dataTypeConfig;
            MeasurementsCount = measurementsCount;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointIdParent = assetCpId;
            DagId = dagId;
        }
    }
}
