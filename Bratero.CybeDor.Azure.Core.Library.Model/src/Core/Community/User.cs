namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Community
{
    using Base.Core.Community;
    using Entity.Core.Community;

    /// <summary>Defines a user that has access to the portal.</summary>
    public class User : UserEntity
    {
        /// <summary>For internal bratero purposes the administrator.</summary>
        public const int AdminUser = 1;

        /// <summary>Country Id for USA.</summary>
        private const int UsaCountryId = 131;

        /// <summary>Initializes a new instance of the <see cref="User"/> class.</summary>
        public User()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="User"/> class.</summary>
        /// <param name="userId">Unique identifier of User.</param>
        /// <param name="firstName">First Name of User.</param>
        /// <param name="middleName">Middle Name of User.</param>
        /// <param name="lastName">Last Name.</param>
        /// <param name="userType">Determines if user belongs to Internal or Customer.</param>
        /// <param name="hDeskRoleId">HDeskRoleId is Help Desk Supportability Role Identifier. which indicates Admin/Agent or Agent etc.</param>
        /// <param name="status">Status is property that determines whether this user is activated or not.</param>
        /// <param name="emailAddress">email address of user.</param>
        /// <param name="phone">Phone of user.</param>
        /// <param name="mobile">mobile of user.</param>
        /// <param name="userCountry">UserCountry of user.</param>
        /// <param name="languageId">LanguageId of user.</param>
        /// <param name="timezoneId">TimezoneId of user.</param>
        /// <param name="currency">Currency code in which user security code preference.</param>
        /// <param name="unitsOfMeasure">UnitsOfMeasure of user.</param>
        /// <param name="canImpersonate">LDAP user will be allowed to impersonate other Users if option is true.</param>
        /// <param name="customerId">Unique Customer Id associated with the User.</param>
        /// <param name="culture">Preferred culture for user.</param>
        public User(long userId, string firstName, string middleName, string lastName, string userType, short? hDeskRoleId, byte status, string emailAddress, string phone, string mobile, short userCountry, short languageId, byte? timezoneId, string currency, int? unitsOfMeasure, bool canImpersonate, int customerId, string culture)
            : base(userId, firstName, middleName, lastName, userType, hDeskRoleId, status, emailAddress, phone, mobile, userCountry, languageId, timezoneId, currency, unitsOfMeasure, canImpersonate, customerId, culture)
        {
            // Intentionally empty.
        }

        /// <summary>Gets a value indicating whether user is capable to view all customer and plants optional for application requirement.</summary>
        /// <remarks>Help desk users, and internal users that hold the help desk admin role, have unlimited access.</remarks>
        public bool HasUnlimitedAccess
        {
            get
            {
                // Help-desk users always qualify. Internal users qualify only with the help-desk
                // Admin role.
                return this.UserType == UserType.Helpdesk || (this.UserType == UserType.Internal && this.HelpDeskRole == HelpDeskRole.Admin);
            }
        }

        /// <summary>Gets a value indicating whether User is capable of handling more than 100 plants for WEBUI component.</summary>
        /// <remarks>Applies to
        /// * users with unlimited access
        /// * internal users that are help desk agents
        /// * internal users located in the USA.</remarks>
        public bool HasManyManyLocations
        {
            get
            {
                // This is a superset of HasUnlimitedAccess. It adds internal help-desk agents and
                // internal users whose country id equals UsaCountryId (131).
                return this.HasUnlimitedAccess || (this.UserType == UserType.Internal && (this.HelpDeskRole == HelpDeskRole.Agent || UsaCountryId == this.UserCountry));
            }
        }

        /// <summary>Gets a value indicating whether is customer user.</summary>
        public bool IsCustomer
        {
            get
            {
                // True only for the Customer user type, so internal and help-desk users return
                // false.
                return this.UserType == UserType.Customer;
            }
        }
    }
}
