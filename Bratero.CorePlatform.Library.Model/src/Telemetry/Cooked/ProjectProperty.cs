/*
 * Flat record of one project, with details on its stage, account and location, its
 * representatives, owners and customer contacts, the CRM source, planned and actual dates,
 * financial figures, progress, audit fields, and linked asset context point ids.
 */
using Bratero.CorePlatform.Library.Base.Crm;
using Bratero.CorePlatform.Library.Base.WaterServices;
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class ProjectProperty
    {
        public string ProjectName { get; set; }

        /// <summary>
        /// Nullable so that a project with no stage stays null instead of taking the enum's zero
        /// value.
        /// </summary>
        public Base.WaterServices.FinancialImpact.StageType? ProjectStage { get; set; }

        /// <summary>
        /// A Guid that is never set reads as Guid.Empty, not null.
        /// </summary>
        public Guid ProjectId { get; set; }

        public string AccountNumber { get; set; }

        public string MdmSourceId { get; set; }

        public string MdmNumber { get; set; }

        public string City { get; set; }

        public string StateProvince { get; set; }

        public string Country { get; set; }

        public DateTime? SignOffDate { get; set; }

        public string ProjectTitle { get; set; }

        public string Deliverable { get; set; }

        public string AccountName { get; set; }

        public string Currency { get; set; }

        public string TypeFrom { get; set; }

        public string RepFirstName { get; set; }

        public string RepLastName { get; set; }

        public string RepEmail { get; set; }

        public string PrimaryOwnerFirstName { get; set; }

        public string PrimaryOwnerLastName { get; set; }

        public string PrimaryOwnerEmail { get; set; }

        public string ResCustomerFirstName { get; set; }

        public string ResCustomerLastName { get; set; }

        public string ResCustomerEmail { get; set; }

        public string CorporateAccountCode { get; set; }

        public string CorporateAccountName { get; set; }

        public string ProjectType { get; set; }

        /// <summary>
        /// Not nullable, so if this is never set it holds the enum's value 0.
        /// </summary>
        public Base.Crm.CrmProjectSourceType CrmProjectSourceType { get; set; }

        public string CurrentStatus { get; set; }

        public string ProjectBenefits { get; set; }

        public DateTime? ProjectIdentifiedDate { get; set; }

        public DateTime? CustomerApprovalDate { get; set; }

        public DateTime? PlannedStartDate { get; set; }

        public DateTime? ActualStartDate { get; set; }

        public DateTime? PlannedImplementationDate { get; set; }

        public DateTime? ActualImplementationDate { get; set; }

        /// <summary>
        /// Payback, RoiPercent and PercentComplete are non-nullable doubles, so a missing figure
        /// and a real 0 cannot be told apart.
        /// </summary>
        public double Payback { get; set; }

        public double RoiPercent { get; set; }

        public string CompletedActivity { get; set; }

        public string PlannedActivity { get; set; }

        public string ResourcesNeeded { get; set; }

        public DateTime? CommentsLastModified { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public string CreatedByEmail { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public string ModifiedByEmail { get; set; }

        public double PercentComplete { get; set; }

        /// <summary>
        /// This flag and the two after it are stored as strings, not bool, so their values are
        /// whatever text the producer sent.
        /// </summary>
        public string CustomerSignOffDocumentationExists { get; set; }

        public string ProjectCharterExists { get; set; }

        public string CIPUtilized { get; set; }

        public string CDMSiteKey { get; set; }

        /// <summary>
        /// Holds all the linked ids in one string rather than a list.
        /// </summary>
        public string AssetContextPointIds { get; set; }
    }
}
