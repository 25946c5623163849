/*
 * Holds contract terms: start and end as separate month and year numbers, commitment and
 * assignment choices, and a lifetime savings starting point.
 */
using Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact;
using System;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiContractDetails
    {
        public int? StartMonth { get; set; }
        public int? StartYear { get; set; }
        public int? EndMonth { get; set; }
        public int? EndYear { get; set; }
        public CommitementType? CommitmentType { get; set; }
        public bool? HaveSavingsCommitment { get; set; }
        public AssignmentTimeType? AssignmentTime { get; set; }
        public int? AssignmentLength { get; set; }
        public int? LastStage { get; set; }
        public long? LifetimeEnterpriseSavingStartPoint { get; set; }
        /// <summary>
        /// StartDate is not nullable, unlike the month and year fields, so an unset value reads as
        /// default(DateTime) rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
