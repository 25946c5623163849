/*
 * Holds one permission record: its id, manager id and name, the owning application name, and a
 * context point type id with its default type name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification.CDM;

public class CdmList
{
    public int PermissionId { get; set; }
    public int PermissionManagerId { get; set; }
    public string PermissionName { get; set; }
    public string ApplicationName { get; set; }
    public int ContextPointTypeId { get; set; }
    public string DefaultContextPointTypeName { get; set; }
}
