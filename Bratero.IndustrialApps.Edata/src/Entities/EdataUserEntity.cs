/*
 * Describes one row of the SQLite table holding a user, including the access token and its expiry.
 * The list mapping in ModelExtensions reads only the first row and takes the type name from
 * UserType, not from UserTypeName.
 */
using Bratero.CorePlatform.Library.Base.Users;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Users
    /// </summary>
    public class EdataUserEntity {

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
        /// Stored with its offset; the UI mapping keeps only the clock ticks.
        /// </summary>
        public DateTimeOffset TokenExpiration { get; set; }

        public string RBIImageUploadPreference { get; set; }

        public string UserTypeName { get; set; }
    }
}
