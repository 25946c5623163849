/*
 * Holds a corporate account's common financial-impact configuration: identity, audit fields and
 * three nested sections for general settings, contract details and commitment details. ModifiedBy
 * is nullable while CreatedBy is not, so a record may carry no modifier id.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiAdminCommonConfiguration
    {
        public string Id { get; set; }
        public long CorporateAccountCpId { get; set; }
        public string CorporateAccountName { get; set; }
        public string ConfigurationType { get; set; }
        public DateTime CreatedOn { get; set; }
        public long CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long? ModifiedBy { get; set; }
        public FiGeneralSetting GeneralSettings { get; set; }
        public FiContractDetails ContractDetails { get; set; }

        public FiCommitmentDetails CommitmentDetails { get; set; }


    }
}
