/*
 * Holds one account row with an optional CorporateAccountId and four strings of up to 128
 * characters each. ModifiedOn and Feed are left out of JSON.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class AppAccountEntity
    {
        public AppAccountEntity()
        {
        }

        /// <summary>
        /// corporateAccountId is the second parameter but is assigned fourth. Callers passing
        /// arguments by position must follow this parameter list, not the property order.
        /// </summary>
        public AppAccountEntity(long accountId, long? corporateAccountId, string account, string subAccount,
            string applicationName,
            string accountName, DateTime modifiedOn, string feed)
        {
            this.AccountId = accountId;
            this.Account = account;
            this.SubAccount = subAccount;
            this.CorporateAccountId = corporateAccountId;
            this.ApplicationName = applicationName;
            this.AccountName = accountName;
            this.ModifiedOn = modifiedOn;
            this.Feed = feed;
        }

        public long AccountId { get; set; }
        /// <summary>
        /// This id is nullable, so null stays distinct from 0.
        /// </summary>
        public long? CorporateAccountId { get; set; }

        [StringLength(128)]
        public string Account { get; set; }

        [StringLength(128)]
        public string SubAccount { get; set; }

        [StringLength(128)]
        public string ApplicationName { get; set; }

        [StringLength(128)]
        public string AccountName { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        [StringLength(32)]
        public string Feed { get; set; }
    }
}
