/*
 * Holds the base fields of a financial-impact project: a datasource id, name, optional stage,
 * identifiers, currency, four optional milestone dates and a percent-complete value. The
 * parameterless constructor leaves every field at its default. The full constructor copies each
 * argument and turns the stage integer into a StageType.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

using System;

using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Entity.FinancialImpact
{
    public class ProjectBaseEntity
    {
        public long DatasourceContextPointId { get; set; }
        public string ProjectName { get; set; }
        public StageType? ProjectStage { get; set; }
        public Guid ProjectId { get; set; }
        public string AccountNumber { get; set; }
        public string MdmNumber { get; set; }
        public string Currency { get; set; }
        public DateTime? ProjectIdentifiedDate { get; set; }
        public DateTime? CustomerApprovalDate { get; set; }
        public DateTime? ActualStartDate { get; set; }
        public DateTime? ActualImplementationDate { get; set; }
        public int PercentComplete { get; set; }

        public ProjectBaseEntity()
        {

        }

        public ProjectBaseEntity(long datasourceId, string projectName, int? projectStage, Guid projectId, string accountNumber, string mdmNumber, string currency, DateTime? projectIdentifiedDate, DateTime? customerApprovalDate, DateTime? actualStartDate, DateTime? actualImplementationDate, int percentComplete)
        {
            // The datasourceId argument is stored in DatasourceContextPointId.
            DatasourceContextPointId = datasourceId;
            ProjectName = projectName;
            ProjectId = projectId;
            AccountNumber = accountNumber;
            MdmNumber = mdmNumber;
            Currency = currency;
            ProjectIdentifiedDate = projectIdentifiedDate;
            CustomerApprovalDate = customerApprovalDate;
            ActualStartDate = actualStartDate;
            ActualImplementationDate = actualImplementationDate;
            // A null stage stays null; any other integer is cast straight to StageType, so 3
            // becomes (StageType)3, and a number with no named member is kept as that number
            // without an exception.
            ProjectStage = projectStage == null ? null : (StageType)projectStage.Value;
            PercentComplete = percentComplete;
        }       
        
    }
}
