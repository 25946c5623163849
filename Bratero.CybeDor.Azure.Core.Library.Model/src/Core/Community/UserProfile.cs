namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Community
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>Defines a user profile.</summary>
    public class UserProfile
    {
        /// <summary>Gets or sets value of company name.</summary>
        [StringLength(100)]
        public string Company { get; set; }

        /// <summary>Gets or sets value of country name.</summary>
        [StringLength(100)]
        public string CountryName { get; set; }

        /// <summary>Gets or sets value of Region name.</summary>
        [StringLength(100)]
        public string RegionName { get; set; }

        /// <summary>Gets or sets a instance of User Model.</summary>
        public User User { get; set; }

        /// <summary>Gets or sets a instance of User alarm preferences Model.</summary>
        public UserAlarmPreferences UserPreferences { get; set; }
    }
}
