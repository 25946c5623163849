/*
 * Holds account-level analytics fields (account, SBU, district, territory and managers) for JSON
 * output, with the three Guid identifiers kept out of serialization by JsonIgnore.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Analytics
{
    public class CrmAccountAnalytics
    {
        /// <summary>
        /// Account Name
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// SBU
        /// </summary>
        public string SBU { get; set; }
        /// <summary>
        /// District
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// Territory
        /// </summary>
        public string Territory { get; set; }

        /// <summary>
        /// Newtonsoft.Json skips this and the other JsonIgnore ids when writing, and leaves them
        /// unset when reading JSON.
        /// </summary>
        [JsonIgnore]
        public Guid AccountGuid { get; set; }

        public string DistrictManager { get; set; }

        public string AccountManager { get; set; }

        [JsonIgnore]
        public Guid? AccountId { get; set; }
        [JsonIgnore]
        public Guid DistrictId { get; set; }

        public CrmAccountAnalytics()
        {
        }


        /// <summary>
        /// Fills six fields; DistrictManager, AccountId and DistrictId are not taken here and stay
        /// at their defaults.
        /// </summary>
        public CrmAccountAnalytics(string account, string sbu, string district,string territory,Guid accountGuid,string accountManager)
        {
            Account = account;
            SBU = sbu;
            District = district;
            Territory = territory;
            AccountGuid = accountGuid;
            AccountManager = accountManager;
        }
    }
}
