namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Authorization
{
    using System;
    using Entity.Core.Authorization;

    /// <summary>Define a role that allows delivers access and management to build on the Access Control Layer (ACL) for individual users or group of users.</summary>
    public class Role : RoleEntity
    {
        /// <summary>Initializes a new instance of the <see cref="Role"/> class.</summary>
        public Role()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Role"/> class.</summary>
        /// <param name="roleId">Unique identifier of Role.</param>
        /// <param name="defaultRoleName">Name of the role.</param>
        /// <param name="roleResourceName">Resource Name of the role.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="modifiedBy">Modified by user id.</param>
        public Role(int roleId, string defaultRoleName, string roleResourceName, DateTime modifiedOn, long modifiedBy)
            : base(roleId, defaultRoleName, roleResourceName, modifiedOn, modifiedBy)
        {
            // Intentionally empty.
        }
    }
}
