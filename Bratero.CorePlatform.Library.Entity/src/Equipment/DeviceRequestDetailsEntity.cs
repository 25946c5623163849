namespace Bratero.CorePlatform.Library.Entity.Equipment
{
    /// <summary>
    /// The equipment context point a device request is about, with its type and subtype ids.
    /// </summary>
    public class DeviceRequestDetailsEntity
    {
        public long EquipmentContextPointId { get; set; }

        public long EquipmentContextPointTypeId { get; set; }

        public long EquipmentContextPointSubTypeId { get; set; }
    }
}
