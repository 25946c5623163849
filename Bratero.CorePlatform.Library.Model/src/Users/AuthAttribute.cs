/*
 * Attribute that lists the permission types a method requires; because AllowMultiple is true, one
 * method may carry several, each with its own list.
 */
using System;
using Bratero.CorePlatform.Library.Base.Users;

namespace Bratero.CorePlatform.Library.Model.Users
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class AuthAttribute : Attribute
    {
        private readonly UserPermissionType[] mPermissions;

        public UserPermissionType[] Permissions
        {
            get { return mPermissions; }
        }

        /// <summary>
        /// With no arguments Permissions is an empty array, not null.
        /// </summary>
        public AuthAttribute(params UserPermissionType[] permissions)
        {
            mPermissions = permissions;
        }
    }
}
