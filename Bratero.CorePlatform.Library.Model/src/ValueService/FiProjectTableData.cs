/*
 * Flat record of one project row keyed by a Guid, holding site and account context points, a stage
 * number and milestone dates. The site id and every date are nullable, so a step not yet reached
 * stays null; only the project id, account id and stage always hold values.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class FiProjectTableData
    {
        public FiProjectTableData()
        {
        }

        /// <summary>
        /// Thirteen arguments map one-to-one to properties in order; the nine nullable dates share
        /// one type, so a swapped pair compiles and surfaces only as wrong data.
        /// </summary>
        public FiProjectTableData(Guid projectId, Nullable<long> siteContextPointId, long accountContextPointId,
            int projectStage, Nullable<DateTime> signOffDate, Nullable<DateTime> projectIdentifiedDate,
            Nullable<DateTime> customerApprovalDate, Nullable<DateTime> plannedStartDate,
            Nullable<DateTime> actualStartDate, Nullable<DateTime> plannedImplementationDate,
            Nullable<DateTime> actualImplementationDate, Nullable<DateTime> createdOn,
            Nullable<DateTime> modifiedOn)
        {
            this.ProjectId = projectId;
            this.SiteContextPointId = siteContextPointId;
            this.AccountContextPointId = accountContextPointId;
            this.ProjectStage = projectStage;
            this.SignOffDate = signOffDate;
            this.ProjectIdentifiedDate = projectIdentifiedDate;
            this.CustomerApprovalDate = customerApprovalDate;
            this.PlannedStartDate = plannedStartDate;
            this.ActualStartDate = actualStartDate;
            this.PlannedImplementationDate = plannedImplementationDate;
            this.ActualImplementationDate = actualImplementationDate;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
        }

        public Guid ProjectId { get; set; }
        public Nullable<Int64> SiteContextPointId { get; set; }
        public Int64 AccountContextPointId { get; set; }
        /// <summary>
        /// Stored as given; this type does no enum conversion or range check on the stage.
        /// </summary>
        public int ProjectStage { get; set; }
        public Nullable<DateTime> SignOffDate { get; set; }
        public Nullable<DateTime> ProjectIdentifiedDate { get; set; }
        public Nullable<DateTime> CustomerApprovalDate { get; set; }
        public Nullable<DateTime> PlannedStartDate { get; set; }
        public Nullable<DateTime> ActualStartDate { get; set; }
        public Nullable<DateTime> PlannedImplementationDate { get; set; }
        public Nullable<DateTime> ActualImplementationDate { get; set; }
        /// <summary>
        /// Audit times are nullable here too, unlike in the recommendation and savings records.
        /// </summary>
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
    }
}
