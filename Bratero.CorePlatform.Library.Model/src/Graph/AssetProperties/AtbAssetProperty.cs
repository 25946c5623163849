/*
 * Describes one asset's properties for the asset tree, pairing numeric status and method ids with
 * readable text. The two full constructors cast each id to its enum and store that member's
 * description. A third constructor sets only the id, context point, pH control method and biocide
 * feed method, and property values and a schedule are attached only through the widest constructor
 * or the setters.
 */
using Bratero.CorePlatform.Library.Base.Graph.AssetProperties;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Extensions;

namespace Bratero.CorePlatform.Library.Model.Graph.AssetProperties
{
    public class AtbAssetProperty : IAssetTreeProperty
    {
        /// <summary>
        /// Leaves all properties at their defaults; callers then fill them through the public
        /// setters.
        /// </summary>
        public AtbAssetProperty()
        {
        }

        /// <summary>
        /// Each readable status string is computed once here from its id. For example,
        /// operationalStatusId 2 is cast to the ContextPointStatusType member with value 2, and
        /// OperationalStatus gets that member's description. A later change to an id through its
        /// setter does not refresh the matching string.
        /// </summary>
        public AtbAssetProperty(string id, long contextPointId, int contextPointSubTypeId, string configurationStatus, int operationalStatusId, int managedStatusId, int pHControlMethodId, int biocideFeedMethodId, int boilerClassificationId, DateTime modifiedOn, long modifiedBy)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ConfigurationStatus = configurationStatus;
            OperationalStatusId = operationalStatusId;
            ManagedStatusId = managedStatusId;
            PHControlMethodId = pHControlMethodId;
            BiocideFeedMethodId = biocideFeedMethodId;
            OperationalStatusId = operationalStatusId;
            OperationalStatus = ((ContextPointStatusType)operationalStatusId).GetDescription();
            ManagedStatusId = managedStatusId;
            ManagedStatus = ((ManagedType)managedStatusId).GetDescription();
            PHControlMethodId = pHControlMethodId;
            PHControlMethod = ((pHControlType)pHControlMethodId).GetDescription();
            BiocideFeedMethodId = biocideFeedMethodId;
            BiocideFeedMethod = ((BiocideFeedType)biocideFeedMethodId).GetDescription();
            BoilerClassificationId = boilerClassificationId;
            BoilerClassificationName = ((BoilerClassificationType)boilerClassificationId).GetDescription();
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Same as the constructor above, and also attaches the property values keyed by name and
        /// the operational schedule.
        /// </summary>
        public AtbAssetProperty(string id, long contextPointId, int contextPointSubTypeId, string configurationStatus, int operationalStatusId, int managedStatusId, int pHControlMethodId, int biocideFeedMethodId, int boilerClassificationId, DateTime modifiedOn, long modifiedBy, Dictionary<string, ContextPointPropertyValue> assetPropertyValues, OperationalSchedule schedule)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ConfigurationStatus = configurationStatus;
            OperationalStatusId = operationalStatusId;
            ManagedStatusId = managedStatusId;
            PHControlMethodId = pHControlMethodId;
            BiocideFeedMethodId = biocideFeedMethodId;
            OperationalStatusId = operationalStatusId;
            OperationalStatus = ((ContextPointStatusType)operationalStatusId).GetDescription();
            ManagedStatusId = managedStatusId;
            ManagedStatus = ((ManagedType)managedStatusId).GetDescription();
            PHControlMethodId = pHControlMethodId;
            PHControlMethod = ((pHControlType)pHControlMethodId).GetDescription();
            BiocideFeedMethodId = biocideFeedMethodId;
            BiocideFeedMethod = ((BiocideFeedType)biocideFeedMethodId).GetDescription();
            BoilerClassificationId = boilerClassificationId;
            BoilerClassificationName = ((BoilerClassificationType)boilerClassificationId).GetDescription();
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            AssetPropertyValues = assetPropertyValues;
            OperationSchedule = schedule;
        }

        /// <summary>
        /// Sets only these four values. The description strings, ConfigurationStatus,
        /// AssetPropertyValues and OperationSchedule stay null, the other ids stay 0 and ModifiedOn
        /// stays DateTime.MinValue.
        /// </summary>
        public AtbAssetProperty(string id, long contextPointId, int pHControlMethodId, int biocideFeedMethodId)
        {
            Id = id;
            ContextPointId = contextPointId;
            PHControlMethodId = pHControlMethodId;
            BiocideFeedMethodId = biocideFeedMethodId;
        }

        public string? Id { get; set; }

        public long ContextPointId { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public string ConfigurationStatus { get; set; }

        public int OperationalStatusId { get; set; }

        public string OperationalStatus { get; set; }

        public int ManagedStatusId { get; set; }

        public string ManagedStatus { get; set; }

        public int PHControlMethodId { get; set; }

        public string PHControlMethod { get; set; }

        public int BiocideFeedMethodId { get; set; }

        public string BiocideFeedMethod { get; set; }

        public int BoilerClassificationId { get; set; }

        public string BoilerClassificationName { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }

        /// <summary>
        /// Null unless the widest constructor or the setter supplies it.
        /// </summary>
        public Dictionary<string, ContextPointPropertyValue>? AssetPropertyValues { get; set; }

        public OperationalSchedule OperationSchedule { get; set; }
    }
}
