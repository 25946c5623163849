/*
 * Pairs a user with one permission: UserPermission builds a full User and a Permission from flat
 * row values, and UserPermissionLite keeps only the user id beside the Permission. The
 * parameterless constructors leave both references null.
 */
namespace Bratero.CorePlatform.Library.Model.Users
{
    public class UserPermission
    {
        public UserPermission()
        {
        }

        public UserPermission(long userId, string federationIdentifier, string lastName, string firstName, string middleName,
                string emailAddress, int userTypeId, int userStatusTypeId, string culture, string currencyCode, int permissionId, string permissionName)
        {
            this.UserEntity = new User(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, userStatusTypeId, culture, currencyCode);
            this.Permission = new Permission(permissionId, permissionName);
        }

        /// <summary>
        /// Same as above but passes the nullable cdmUserNo through to the matching User overload.
        /// </summary>
        public UserPermission(long userId, string federationIdentifier, string lastName, string firstName, string middleName,
                string emailAddress, int userTypeId, int? cdmUserNo, int userStatusTypeId, string culture, string currencyCode, int permissionId, string permissionName)
        {
            this.UserEntity = new User(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, cdmUserNo, userStatusTypeId, culture, currencyCode);
            this.Permission = new Permission(permissionId, permissionName);
        }
        /// <summary>
        /// Each constructor call creates its own User, even for identical values.
        /// </summary>
        public User UserEntity { get; set; }

        public Permission Permission { get; set; }
    }

    public class UserPermissionLite
    {
        public UserPermissionLite()
        {
        }

        /// <summary>
        /// The permission type id fills the same Permission slot that permissionId fills in
        /// UserPermission.
        /// </summary>
        public UserPermissionLite(long userId, int userPermissionTypeId, string permissionName)
        {
            this.UserId = userId;
            this.Permission = new Permission(userPermissionTypeId, permissionName);
        }

        public long UserId { get; set; }

        public Permission Permission { get; set; }
    }
}
