using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// omni relationship properties model
    /// </summary>
    public class OmniRelationshipProperties
    {
        /// <summary>
        /// Gets or sets the child context point ids.
        /// </summary>
        /// <value>
        /// The child context point ids.
        /// </value>
        public long[] ChildContextPointIds { get; set; }

        /// <summary>
        /// Gets or sets the relationship master data.
        /// </summary>
        /// <value>
        /// The relationship master data.
        /// </value>
        public List<RelationshipMasterData> RelationshipMasterData { get; set; }
    }
}
