/*
 * Holds a user's identity, names, contact details, type and status, locale settings and several
 * access flags. Three constructors fill the core profile from integer type and status ids, which
 * are cast to their enums. Two of them also derive IsInternalUser from the type; the third sets
 * ModifiedOn instead. Phone, Mobile, UserCountry, TimezoneId and the remaining flags are left for
 * setters, and so is CdmUserNo except in the second overload.
 */
using Bratero.CorePlatform.Library.Base.Users;
using System;

namespace Bratero.CorePlatform.Library.Entity.Users
{
    public class UserEntity
    {
        public long UserId { get; set; }
        public string FederationIdentifier { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string EmailAddress { get; set; }
        public UserType UserType { get; set; }
        /// <summary>
        /// Enum.GetName returns null when the stored value has no named member, for example after a
        /// cast from 99.
        /// </summary>
        public string UserTypeName => Enum.GetName(typeof(UserType), UserType);
        public UserStatusType UserStatusType { get; set; }
        /// <summary>
        /// ToString never returns null. For an undefined value such as 99 it yields "99", unlike
        /// UserTypeName, which gives null.
        /// </summary>
        public string UserStatusTypeName => UserStatusType.ToString();
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public short UserCountry { get; set; }
        public byte? TimezoneId { get; set; }
        public string Culture { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Reading it always gives null and assigning to it discards the value, so nothing can be
        /// stored in this property.
        /// </summary>
        public string UserLogin { get { return null; } set { } }
        /// <summary>
        /// The first two constructors set this to true when the type is InternalAdministrator or
        /// InternalUser. Otherwise only the setter changes it.
        /// </summary>
        public bool IsInternalUser { get; set; }
        public bool HasVelrirelAccesUser { get; set; }
        public bool IsStreetAccountUser { get; set; }
        public int? CdmUserNo { get; set; }
        public DateTime? ModifiedOn { get; set; }

        public UserEntity() { }

        public UserEntity
            (
            long userId,
            string federationIdentifier,
            string lastName,
            string firstName,
            string middleName,
            string emailAddress,
            int userTypeId,
            int userStatusTypeId,
            string culture,
            string currencyCode
            )
        {
            UserId = userId;
            FederationIdentifier = federationIdentifier;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            EmailAddress = emailAddress;
            UserType = (UserType)userTypeId;
            UserStatusType = (UserStatusType)userStatusTypeId;
            Culture = culture;
            CurrencyCode = currencyCode;
            // This must run after UserType is assigned, because it compares the property rather
            // than the raw integer. Any other type leaves the flag false.
            if (UserType == Base.Users.UserType.InternalAdministrator || UserType == Base.Users.UserType.InternalUser)
                IsInternalUser = true;
        }

        /// <summary>
        /// Same as the previous overload, plus CdmUserNo, which may be null.
        /// </summary>
        public UserEntity
            (
            long userId,
            string federationIdentifier,
            string lastName,
            string firstName,
            string middleName,
            string emailAddress,
            int userTypeId,
            int? cdmUserNo,
            int userStatusTypeId,
            string culture,
            string currencyCode
            )
        {
            UserId = userId;
            FederationIdentifier = federationIdentifier;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            EmailAddress = emailAddress;
            UserType = (UserType)userTypeId;
            CdmUserNo = cdmUserNo;
            UserStatusType = (UserStatusType)userStatusTypeId;
            Culture = culture;
            CurrencyCode = currencyCode;
            if (UserType == Base.Users.UserType.InternalAdministrator || UserType == Base.Users.UserType.InternalUser)
                IsInternalUser = true;
        }

        /// <summary>
        /// This overload also sets ModifiedOn but does not derive IsInternalUser. An internal type
        /// built here therefore has the flag false until it is set.
        /// </summary>
        public UserEntity
            (
                long userId,
                string federationIdentifier,
                string lastName,
                string firstName,
                string middleName,
                string emailAddress,
                int userTypeId,
                int userStatusTypeId,
                string culture,
                string currencyCode,
                DateTime modifiedOn
            )
        {
            UserId = userId;
            FederationIdentifier = federationIdentifier;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            EmailAddress = emailAddress;
            UserType = (UserType)userTypeId;
            UserStatusType = (UserStatusType)userStatusTypeId;
            Culture = culture;
            CurrencyCode = currencyCode;
            ModifiedOn = modifiedOn;
        }
    }
}
