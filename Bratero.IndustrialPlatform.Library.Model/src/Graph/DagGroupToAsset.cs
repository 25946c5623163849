using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Specific model used to supply DAGs paired by an asset grouping, returning all assets situated in each grouping.
    /// </summary>
    public class DagGroupToAsset
    {
        /// <summary>
        /// Source asset's digital asset group (DAG) identifier.
        /// </summary>
        public long DagCpId { get; set; }

        /// <summary>
        /// Asset grouping by this name, placed as part of the definition of the context point within the DAG.
        /// </summary>
        public long GroupCpId { get; set; }

        /// <summary>
        /// Asset grouping of this name described
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Bulk collection of asset CP, placed as part of the definition of the context point within the DAG, and that matches the group name.
        /// </summary>
        public List<long> AssetCpIds { get; set; } = new List<long>();

        /// <summary>
        /// Blank traditional/default constructor
        /// </summary>
        public DagGroupToAsset()
        { }

        /// <summary>
        /// Constructor to create the dag group to asset element with its default values.
        /// </summary>
        /// <param name="dagCpId">Source asset's digital asset group (DAG) identifier.</param>
        /// <param name="groupCpId">Asset grouping by this name, placed as part of the definition of the context point within the DAG.</param>
        /// <param name="groupName">Asset grouping of this name described</param>
        /// <param name="assetCpIds">Bulk collection of asset CP, placed as part of the definition of the context point within the DAG, and that matches the group name.</param>
        public DagGroupToAsset(long dagCpId, long groupCpId, string groupName, List<long> assetCpIds)
        {
            DagCpId = dagCpId;
            GroupCpId = groupCpId;
            GroupName = groupName;
            // The caller's list is stored by reference, not copied. Passing null replaces the
            // empty default list with null.
            AssetCpIds = assetCpIds;
        }
    }
}
