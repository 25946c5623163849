using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the context point data source.
    /// </summary>
    /// <seealso cref="DagDescendant" />
    public class ContextPointDatasource : DagDescendant
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is mapped.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is mapped; otherwise, <c>false</c>.
        /// </value>
        public bool IsMapped { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible in harvester.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is visible in harvester; otherwise, <c>false</c>.
        /// </value>
        public bool IsVisibleInHarvester { get; set; }

        /// <summary>
        /// Gets or sets the data source cp identifier.
        /// </summary>
        /// <value>
        /// The data source cp identifier.
        /// </value>
        public long? DatasourceCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the datasource.
        /// </summary>
        /// <value>
        /// The name of the datasource.
        /// </value>
        public string DatasourceName { get; set; }

        /// <summary>
        /// Gets or sets the context point type identifier.
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public int? DatasourceTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public int? DatasourceSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the context point sub type.
        /// </summary>
        /// <value>
        /// The name of the context point sub type.
        /// </value>
        public string DatasourceSubTypeName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointDatasource"/> class.
        /// </summary>
        public ContextPointDatasource()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextPointDatasource"/> class.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="isMapped">if set to <c>true</c> [is mapped].</param>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The context point type identifier.</param>
        /// <param name="datasourceSubTypeId">The context point sub type identifier.</param>
        /// <param name="datasourceSubTypeName">Name of the context point sub type.</param>
        public ContextPointDatasource(long groupId, string groupName, long systemId, string systemName, int systemTypeId, int systemSubTypeId, string systemSubTypeName, bool isMapped, long? datasourceCpId, string datasourceName,
            int? datasourceTypeId, int? datasourceSubTypeId, string datasourceSubTypeName) :
            base(groupId, groupName, systemId, systemName, systemTypeId, systemSubTypeId, systemSubTypeName)
        {
            // The system type id, sub-type id and sub-type name are handed to the DagDescendant
            // base, and the data source fields may be null when nothing is attached.
            IsMapped = isMapped;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
            DatasourceSubTypeName = datasourceSubTypeName;
        }
    }
}
