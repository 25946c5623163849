/*
 * Pairs a user permission type with its name. The constructor casts the incoming integer to the
 * enum without checking that it is a defined member.
 */
using Bratero.CorePlatform.Library.Base.Users;

namespace Bratero.CorePlatform.Library.Entity.Users
{
    public class PermissionEntity
    {
        public UserPermissionType UserPermissionTypeId { get; set; }
        public string PermissionName { get; set; }

        public PermissionEntity() { }

        public PermissionEntity(int userPermissionTypeId, string permissionName)
        {
            UserPermissionTypeId = (UserPermissionType)userPermissionTypeId;
            PermissionName = permissionName;
        }
    }
}
