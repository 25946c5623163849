using Bratero.CorePlatform.Library.Entity.Equipment;


namespace Bratero.IndustrialPlatform.Library.Model.Equipment
{
    /// <summary>
    /// Adds display and source details to a device request entity for decommissioned equipment.
    /// </summary>
    public class DecommissionedEquipmentDetails : DeviceRequestDetailsEntity
    {
        public string? EquipmentSourceIdentifier { get; set; } // Foreign database used to import equipment.  If it is provisioned in SQL, EquipmentSourceIdentifier= "BRATERO". NotRequired see logic in BL 

        public string? EquipmentContextPointName { get; set; } //Required.  "ContextPoint". Required, contextname joined to context table

        public string? Type { get; set; } //Type is a processing variable for device management that contains the values  InProgress, Error, Deleted, Completed   

        public string? UsersFirstName { get; set; } //Required Display Name of the Portal User
        public DecommissionedEquipmentDetails() { }

        /// <summary>
        /// The argument order differs from the assignment order; name comes first but the id is set
        /// first. Type is not set here.
        /// </summary>
        public DecommissionedEquipmentDetails(string equipmentContextPointName, long equipmentContextPointId, string equipmentSourceIdentifier, int equipmentContextPointType, int equipmentContextPointSubType, string usersFirstName)
        {
            // The id and both type ids are assigned to members inherited from the base entity.
            EquipmentContextPointId = equipmentContextPointId;
            EquipmentSourceIdentifier = equipmentSourceIdentifier;
            EquipmentContextPointName = equipmentContextPointName;
            EquipmentContextPointTypeId = equipmentContextPointType;
            EquipmentContextPointSubTypeId = equipmentContextPointSubType;
            UsersFirstName = usersFirstName;
        }
    }
}
