/*
 * SQLite row caching a user's identity, name, email, type, status, culture and access token with
 * its expiry. ModelExtensions builds a LoggedInUser from the first row of a set of these.
 */
using Bratero.CorePlatform.Library.Base.Users;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{

    public class EdataUserEntity
    {
        [PrimaryKey, AutoIncrement]
        public int EdataUserId { get; set; }
        public long UserId { get; set; }
        public string FederationIdentifier { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string EmailAddress { get; set; }
        public UserType UserType { get; set; }
        public UserStatusType UserStatusType { get; set; }
        public short UserCountry { get; set; }
        public string Culture { get; set; }
        public string UserToken { get; set; }
        /// <summary>
        /// The conversion keeps only this value's clock ticks and drops the offset.
        /// </summary>
        public DateTimeOffset TokenExpiration { get; set; }
        public string RBIImageUploadPreference { get; set; }
        /// <summary>
        /// The conversion ignores this column and uses the UserType enum name.
        /// </summary>
        public string UserTypeName { get; set; }
    }
}

#pragma warning restore 1591
