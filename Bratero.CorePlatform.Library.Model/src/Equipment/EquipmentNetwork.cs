/*
 * Describes one parent-child link in an equipment network. It holds the parent's data source and
 * equipment context points, status and modifier, then the child's context point and status, and
 * the time the link was created. The child id is nullable, so a record can hold a parent with no
 * child.
 */
namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class EquipmentNetwork
    {
        public long? ParentDataSourceContextPointId { get; set; }

        public long ParentEquipmentContextPointId { get; set; }

        public int ParentEquipmentContextPointStatusTypeId { get; set; }

        public long ParentEquipmentModifiedBy { get; set; }

        public long? ChildEquipmentContextPointId { get; set; }

        public int ChildEquipmentContextPointStatusTypeId { get; set; }

        public DateTime? EdgeCreationDate { get; set; }

        public EquipmentNetwork()
        {
        }

        /// <summary>
        /// Takes a non-nullable data source id and widens it into the nullable property, so only
        /// the parameterless constructor leaves ParentDataSourceContextPointId null.
        /// </summary>
        public EquipmentNetwork(long pdscpid, long peqcpid, int peqstatus, long peqmodifiedby, long? ceqcpid, int ceqstatus, DateTime? edgeCreationDate)
        {
            this.ParentDataSourceContextPointId = pdscpid;
            this.ParentEquipmentContextPointId = peqcpid;
            this.ParentEquipmentContextPointStatusTypeId = peqstatus;
            this.ParentEquipmentModifiedBy = peqmodifiedby;
            this.ChildEquipmentContextPointId = ceqcpid;
            this.ChildEquipmentContextPointStatusTypeId = ceqstatus;
            this.EdgeCreationDate = edgeCreationDate;
        }
    }
}
