/*
 * Builds a user record from raw stored codes, turning a one-letter user type, a numeric help-desk
 * role, a status byte and a units code into the enum-typed properties callers read. The full
 * constructor runs ConvertUserType first because the help-desk role depends on its result, then
 * maps the units code through ConvertUnitsOfMeasureSystem. Other arguments are copied unchanged.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Core;
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Community;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community
{
    public class UserEntity
    {
        public long UserId { get; set; }

        [StringLength(30)]
        public string FirstName { get; set; }

        [StringLength(30)]
        public string MiddleName { get; set; }

        [StringLength(30)]
        public string LastName { get; set; }

        public UserType UserType { get; set; }

        public HelpDeskRole HelpDeskRole { get; set; }

        public UserStatus Status { get; set; }

        [StringLength(254)]
        public string EmailAddress { get; set; }

        [StringLength(30)]
        public string Phone { get; set; }

        [StringLength(100)]
        public string Mobile { get; set; }

        public short UserCountry  { get; set; }

        public short LanguageId { get; set; }

        public byte? TimezoneId { get; set; }

        [StringLength(50)]
        public string Currency { get; set; }

        /// <summary>
        /// Derived from UnitsOfMeasureSystem on every read, so it never returns null despite its
        /// nullable type, and it has no setter to write through.
        /// </summary>
        public int? UnitsOfMeasure { get { return (int)UnitsOfMeasureSystem; } }

        public UnitsofMeasureSystem UnitsOfMeasureSystem { get; set; }

        /// <summary>
        /// Reads always return null and assigned values are dropped; JsonIgnore also keeps it out
        /// of Newtonsoft serialization.
        /// </summary>
        [JsonIgnore]
        public string UserLogin { get { return null; } set { } }

        public bool CanImpersonate { get; set; }

        public int CustomerId { get; set; }

        [StringLength(50)]
        public string Culture { get; set; }


        public UserEntity() { }

        public UserEntity(long userId, string firstName, string middleName, string lastName, string userType, short? hDeskRoleID, byte status, 
            string emailAddress, string phone, string mobile, short userCountry, short languageId, byte? timezoneId, string currency,
            int? unitsOfMeasure, bool canImpersonate, int customerId, string culture)
        {
            UserId = userId;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            UserType = ConvertUserType(userType);
            // Any type other than Helpdesk ends with role None, whatever hDeskRoleID holds. A
            // Helpdesk user with a null role id gets Agent, and any other id is cast without a
            // range check.
            HelpDeskRole = HelpDeskRole.None;
            if (UserType == UserType.Helpdesk)
                HelpDeskRole = (HelpDeskRole)(hDeskRoleID ?? (int)HelpDeskRole.Agent);
            // The byte is cast straight to UserStatus, so undefined values pass through.
            Status = (UserStatus)status;
            EmailAddress = emailAddress;
            Phone = phone;
            Mobile = mobile;
            UserCountry = userCountry;
            LanguageId = languageId;
            TimezoneId = timezoneId;
            Currency = currency;
            UnitsOfMeasureSystem = ConvertUnitsOfMeasureSystem(unitsOfMeasure);
            CanImpersonate = canImpersonate;
            CustomerId = customerId;
            Culture = culture;
        }

        /// <summary>
        /// Matching is case-insensitive, so "h" and "H" both give Helpdesk. An unknown letter
        /// throws ArgumentOutOfRangeException, and a null string throws at ToUpperInvariant before
        /// the switch is reached.
        /// </summary>
        private static UserType ConvertUserType(string userType)
        {
            switch (userType.ToUpperInvariant())
            {
                case "A":
                    return UserType.Admin;
                case "H":
                    return UserType.Helpdesk;
                case "C":
                    return UserType.Customer;
                case "S":
                    return UserType.SubdistUser;
                default:
                    throw new ArgumentOutOfRangeException("userType");
            }
        }

        private static UnitsofMeasureSystem ConvertUnitsOfMeasureSystem(int? unitsOfMeasure)
        {
            // A null code counts as 0. Only a value equal to Metric's number yields Metric; every
            // other value, unknown ones included, yields USCustomary.
            return (unitsOfMeasure ?? 0) != (int)UnitsofMeasureSystem.Metric ? UnitsofMeasureSystem.USCustomary : UnitsofMeasureSystem.Metric;
        }
    }
}
