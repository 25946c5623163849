/*
 * Equipment record that also carries DataSourceEntity members and nests other LinkedEquipments
 * through Children, so one object can hold a tree of equipment. Each node keeps its own link
 * creation date, status, reason and effective date. It implements IEquipmentEntity with the same
 * core fields as EquipmentEntity, but Version defaults to 0 here, not 1.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class LinkedEquipments : DataSourceEntity, IEquipmentEntity
    {
        public string id { get; set; }

        public string PartitionBy { get; set; }

        public long EquipmentContextPointId { get; set; }

        public long EquipmentContextPointTypeId { get; set; }

        public long EquipmentContextPointSubTypeId { get; set; }

        public string EquipmentSourceIdentifier { get; set; }

        public int Version { get; set; }

        public string Type { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public List<Identifier> Identifiers { get; set; }

        /// <summary>
        /// Stays null unless it is assigned, since none of the constructors creates it; any code
        /// that walks the tree must handle null.
        /// </summary>
        public List<LinkedEquipments> Children { get; set; }

        public DateTime? EdgeCreationDate { get; set; }

        public int EquipmentContextPointStatusTypeId { get; set; }

        public string Reason { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public LinkedEquipments()
        {
        }

        /// <summary>
        /// Sets ContextPointId on the base class; the type id, source identifier and status keep
        /// their defaults.
        /// </summary>
        public LinkedEquipments(long equipmentContextPointId, long contextPointId, long equipmentContextPointSubTypeId, DateTime? edgeCreationDate)
        {
            this.EquipmentContextPointId = equipmentContextPointId;
            this.ContextPointId = contextPointId;
            this.EquipmentContextPointSubTypeId = equipmentContextPointSubTypeId;
            this.EdgeCreationDate = edgeCreationDate;
        }

        /// <summary>
        /// The int type and subtype widen to the long properties without loss.
        /// </summary>
        public LinkedEquipments(long equipmentContextPointId, string equipmentSourceIdentifier, int equipmentContextPointType, int equipmentContextPointSubType)
        {
            this.EquipmentContextPointId = equipmentContextPointId;
            this.EquipmentSourceIdentifier = equipmentSourceIdentifier;
            this.EquipmentContextPointTypeId = equipmentContextPointType;
            this.EquipmentContextPointSubTypeId = equipmentContextPointSubType;
        }

        /// <summary>
        /// Fills the base-class name and source identifier instead of ids, so
        /// EquipmentContextPointId stays 0.
        /// </summary>
        public LinkedEquipments(string contextPointName, string sourceIdentifier, int equipmentContextPointSubType, string equipmentSourceIdentifier)
        {
            this.ContextPointName = contextPointName;
            this.SourceIdentifier = sourceIdentifier;
            this.EquipmentContextPointSubTypeId = equipmentContextPointSubType;
            this.EquipmentSourceIdentifier = equipmentSourceIdentifier;
        }
    }
}
