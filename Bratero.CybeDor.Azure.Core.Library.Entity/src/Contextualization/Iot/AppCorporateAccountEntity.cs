/*
 * Holds one corporate account row: a long id, a code of at most 10 characters and a name of up to
 * 128. ModifiedOn and Feed are skipped by Newtonsoft.Json.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class AppCorporateAccountEntity
    {
        public AppCorporateAccountEntity()
        {

        }
        public AppCorporateAccountEntity(long corporateAccountId, string corporateAccountCode, string corporateAccountName, DateTime modifiedOn, string feed)
        {
            this.CorporateAccountId = corporateAccountId;
            this.CorporateAccountCode = corporateAccountCode;
            this.CorporateAccountName = corporateAccountName;
            this.ModifiedOn = modifiedOn;
            this.Feed = feed;
        }

        public long CorporateAccountId { get; set; }

        /// <summary>
        /// The 10-character limit is enforced only by a DataAnnotations validator, not by the
        /// setter.
        /// </summary>
        [StringLength(10)]
        public string CorporateAccountCode { get; set; }

        [StringLength(128)]
        public string CorporateAccountName { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        [StringLength(32)]
        public string Feed { get; set; }
    }
}
