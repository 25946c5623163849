namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Authorization
{
    using System;
    using Entity.Core.Authorization;

    /// <summary>Define a permission that allows access to a particular portal component.</summary>
    public class Permission : PermissionEntity
    {
        /// <summary>Initializes a new instance of the <see cref="Permission"/> class.</summary>
        public Permission()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Permission"/> class.</summary>
        /// <param name="permissionId">Unique identifier of Permission.</param>
        /// <param name="defaultPermissionName">Name of the permission.</param>
        /// <param name="permissionResourceName">Resource Name of the Permission.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="modifiedBy">Modified by user id.</param>
        public Permission(int permissionId, string defaultPermissionName, string permissionResourceName, DateTime modifiedOn, long modifiedBy)
            : base(permissionId, defaultPermissionName, permissionResourceName, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }
    }
}
