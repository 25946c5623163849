/*
 * Represents a user with identity, name, email, type, status, culture and currency settings. The
 * constructor casts integer type and status ids to UserType and UserStatusType and derives
 * IsInternalUser from the type. The two Name properties are computed on each read from the current
 * enum values.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipUser
    {
        public OipUser() { }
        public long UserId { get; set; }
        public string FederationIdentifier { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string EmailAddress { get; set; }
        public UserType UserType { get; set; }
        /// <summary>
        /// Enum.GetName returns null when UserType holds a value with no named member, such as one
        /// cast from an unknown id.
        /// </summary>
        public string UserTypeName { get { return Enum.GetName(typeof(UserType), this.UserType); } }

        public UserStatusType UserStatusType { get; set; }
        /// <summary>
        /// Unlike UserTypeName, ToString falls back to a numeric text form for a value with no
        /// named member, so this does not return null.
        /// </summary>
        public string UserStatusTypeName { get { return this.UserStatusType.ToString(); } }


        public string Culture { get; set; }
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Set only by the parameterized constructor. Changing UserType later, or building with the
        /// parameterless constructor, does not recompute it.
        /// </summary>
        public bool IsInternalUser { get; set; }

        public OipUser(long userId,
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
            this.UserId = userId;
            this.FederationIdentifier = federationIdentifier;
            this.LastName = lastName;
            this.FirstName = firstName;
            this.MiddleName = middleName;
            this.EmailAddress = emailAddress;
            this.UserType = (UserType)userTypeId;
            this.UserStatusType = (UserStatusType)userStatusTypeId;
            this.Culture = culture;
            this.CurrencyCode = currencyCode;
            // Only Bratero and Guest users count as internal; any other type leaves the flag
            // false.
            if (this.UserType == UserType.Bratero || this.UserType == UserType.Guest)
            {
                this.IsInternalUser = true;
            }
        }
    }
}
