#region References
using System;
#endregion

namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// Crm Account Analytics
    /// </summary>
    public class CrmAccountAnalytics
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrmAccountAnalytics"/> class.
        /// </summary>
        public CrmAccountAnalytics()
        {
        }

        /// <summary>
        /// This constructor does not set DistrictManager, AccountId or DistrictId. Those stay null,
        /// null and Guid.Empty until they are assigned.
        /// </summary>
        public CrmAccountAnalytics(string account, string sbu, string district, string territory, Guid accountGuid, string accountManager)
        {
            // AccountGuid, AccountId and DistrictId carry the Newtonsoft JsonIgnore attribute.
            // Newtonsoft serialization therefore never writes them, and a deserialized instance
            // holds only their defaults.
            this.Account = account;
            this.SBU = sbu;
            this.District = district;
            this.Territory = territory;
            this.AccountGuid = accountGuid;
            this.AccountManager = accountManager;
        }

        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>
        /// The account.
        /// </value>
        public string? Account { get; set; }

        /// <summary>
        /// Gets or sets the SBU.
        /// </summary>
        /// <value>
        /// The SBU.
        /// </value>
        public string? SBU { get; set; }

        /// <summary>
        /// Gets or sets the district.
        /// </summary>
        /// <value>
        /// The district.
        /// </value>
        public string? District { get; set; }

        /// <summary>
        /// Gets or sets the territory.
        /// </summary>
        /// <value>
        /// The territory.
        /// </value>
        public string? Territory { get; set; }

        /// <summary>
        /// Gets or sets the account unique identifier.
        /// </summary>
        /// <value>
        /// The account unique identifier.
        /// </value>
        [Newtonsoft.Json.JsonIgnore]
        public Guid AccountGuid { get; set; }

        /// <summary>
        /// Gets or sets the district manager.
        /// </summary>
        /// <value>
        /// The district manager.
        /// </value>
        public string DistrictManager { get; set; }
        /// <summary>
        /// Gets or sets the account manager.
        /// </summary>
        /// <value>
        /// The account manager.
        /// </value>
        public string? AccountManager { get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        /// <value>
        /// The account identifier.
        /// </value>
        [Newtonsoft.Json.JsonIgnore]
        public Guid? AccountId { get; set; }

        /// <summary>
        /// Gets or sets the district identifier.
        /// </summary>
        /// <value>
        /// The district identifier.
        /// </value>
        [Newtonsoft.Json.JsonIgnore]
        public Guid DistrictId { get; set; }
    }
}
