/*
 * Model type that reuses the permission entity's data and constructors, adding no members.
 */
using Bratero.CorePlatform.Library.Entity.Users;

namespace Bratero.CorePlatform.Library.Model.Users;

public class Permission : PermissionEntity
{
    public Permission()
    {
    }

    /// <summary>
    /// Forwards both arguments unchanged to the entity constructor.
    /// </summary>
    public Permission(int userPermissionTypeId, string permissionName) : base(userPermissionTypeId, permissionName)
    {
    }
}
