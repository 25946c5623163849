/*
 * Stored equipment record implementing IEquipmentEntity. It holds a document id and partition key,
 * a context point id with its type and subtype ids, a type string, a version that starts at 1,
 * received and modified times, and a list of identifiers.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class EquipmentEntity : IEquipmentEntity
    {
        public string id { get; set; }

        public string PartitionBy { get; set; }

        public long EquipmentContextPointId { get; set; }

        public long EquipmentContextPointTypeId { get; set; }

        public long EquipmentContextPointSubTypeId { get; set; }

        public string Type { get; set; }

        public int Version { get; set; } = 1;

        public DateTime? ReceivedDate { get; set; }

        public DateTime ModifiedOn { get; set; }

        public List<Identifier> Identifiers { get; set; }
    }
}
