/*
 * Carries one financial impact project record as a mutable data holder. The record holds ids,
 * account and contact names and emails, location, stage and status text, planned and actual dates,
 * payback and ROI figures, activity notes, audit stamps and a CRM project source type. Three
 * positional constructors fill the same core fields and differ only in their trailing parameters:
 * the first adds the source type, the second has neither it nor the three documentation flags, and
 * the third adds both. Each constructor converts the nullable int stage, and where present the
 * source type, into enums, and converts the decimal percent complete into a double. No constructor
 * sets StageDays, CorporateAccountCode or CorporateAccountName, so those can only be filled
 * through their setters.
 */
using Bratero.CorePlatform.Library.Base.Crm;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Entity.FinancialImpact
{
    /// <summary>
    /// Every property has a public setter and most are nullable. The positional constructors assign
    /// by parameter order, and many neighbouring parameters share a type, such as the strings for
    /// names and emails or the DateTime? values for dates. Swapping two of them at a call site
    /// therefore compiles and silently stores data under the wrong property.
    /// </summary>
    public class ProjectEntity
    {
        /// <summary>
        /// Finanacial Impact Project Report
        /// </summary>    
        public long FinancialImpactProjectId { get; set; }

        /// <summary>
        /// Datasource Id
        /// </summary>
        public long DatasourceContextPointId { get; set; }
        /// <summary>
        /// Project Name
        /// </summary>
        public string? ProjectName { get; set; }

        /// <summary>
        /// Stage Type
        /// </summary>
        public StageType? ProjectStage { get; set; }

        /// <summary>
        /// Project Id
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// AccountNumber
        /// </summary>
        public string? AccountNumber { get; set; }

        /// <summary>
        /// Mdm Number
        /// </summary>
        public string? MdmNumber { get; set; }

        /// <summary>
        /// Currency
        /// </summary>
        public string? Currency { get; set; }

        /// <summary>
        /// ProjectIdentifiedDate
        /// </summary>
        public DateTime? ProjectIdentifiedDate { get; set; }
        /// <summary>
        /// Customer Approval Date
        /// </summary>
        public DateTime? CustomerApprovalDate { get; set; }

        /// <summary>
        /// Actual Start Date
        /// </summary>
        public DateTime? ActualStartDate { get; set; }

        /// <summary>
        /// ActualImplementationDate
        /// </summary>
        public DateTime? ActualImplementationDate { get; set; }
        /// <summary>
        /// City
        /// </summary>
        public string? City { get; set; }

        /// <summary>
        /// State Province
        /// </summary>
        public string? StateProvince { get; set; }
        /// <summary>
        /// Country
        /// </summary>
        public string? Country { get; set; }
        /// <summary>
        /// SignOffDate
        /// </summary>
        public DateTime? SignOffDate { get; set; }

        /// <summary>
        /// Project Title
        /// </summary>
        public string? ProjectTitle { get; set; }
        /// <summary>
        /// Deliverable
        /// </summary>
        public string? Deliverable { get; set; }

        /// <summary>
        /// Account Name
        /// </summary>
        public string? AccountName { get; set; }

        /// <summary>
        /// Type From
        /// </summary>
        public string? TypeFrom { get; set; }

        /// <summary>
        /// Rep First Name
        /// </summary>
        public string? RepFirstName { get; set; }
        /// <summary>
        /// Rep Last Name
        /// </summary>
        public string? RepLastName { get; set; }
        /// <summary>
        /// Rep Email
        /// </summary>
        public string? RepEmail { get; set; }

        /// <summary>
        /// Primary Owner First Name
        /// </summary>
        public string? PrimaryOwnerFirstName { get; set; }

        /// <summary>
        /// Primary Owner Last Name
        /// </summary>
        public string? PrimaryOwnerLastName { get; set; }

        /// <summary>
        /// Primary Owner Email
        /// </summary>
        public string? PrimaryOwnerEmail { get; set; }

        /// <summary>
        /// Res Customer First Name
        /// </summary>
        public string? ResCustomerFirstName { get; set; }

        /// <summary>
        /// Res Customer Last Name
        /// </summary>
        public string? ResCustomerLastName { get; set; }

        /// <summary>
        /// Res Customer Email
        /// </summary>
        public string? ResCustomerEmail { get; set; }

        /// <summary>
        /// Corporate Account Code
        /// </summary>
        public string? CorporateAccountCode { get; set; }

        /// <summary>
        /// Corporate Account Name
        /// </summary>
        public string? CorporateAccountName { get; set; }
        /// <summary>
        /// Project Type
        /// </summary>
        public string? ProjectType { get; set; }

        /// <summary>
        /// Current Status
        /// </summary>
        public string? CurrentStatus { get; set; }

        /// <summary>
        /// ProjectBenefits
        /// </summary>
        public string? ProjectBenefits { get; set; }

        /// <summary>
        /// StageDays
        /// </summary>
        public int? StageDays { get; set; }

        /// <summary>
        /// PlannedStart Date
        /// </summary>
        public DateTime? PlannedStartDate { get; set; }

        /// <summary>
        /// Planned Implementation Date
        /// </summary>
        public DateTime? PlannedImplementationDate { get; set; }

        /// <summary>
        /// Payback
        /// </summary>
        public double Payback { get; set; }

        /// <summary>
        /// Roi Percent
        /// </summary>
        public double RoiPercent { get; set; }

        /// <summary>
        /// Completed Activity
        /// </summary>
        public string? CompletedActivity { get; set; }

        /// <summary>
        /// planned Activity
        /// </summary>
        public string? PlannedActivity { get; set; }

        /// <summary>
        /// Resources Needed
        /// </summary>
        public string? ResourcesNeeded { get; set; }

        /// <summary>
        /// Comments LastModified
        /// </summary>
        public DateTime? CommentsLastModified { get; set; }
        /// <summary>
        /// CreatedOn
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>
        public string? CreatedBy { get; set; }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ModifiedBy
        /// </summary>
        public string? ModifiedBy { get; set; }

        /// <summary>
        /// CRM Project Source Type
        /// </summary>
        public CrmProjectSourceType? CrmProjectSourceType { get; set; }
        /// <summary>
        /// Percent Complete
        /// </summary>
        public double PercentComplete { get; set; }
        /// <summary>
        /// Customer Sign Off Documentation Exists
        /// </summary>
        public string? CustomerSignOffDocumentationExists { get; set; }
        /// <summary>
        /// Project Charter Exists
        /// </summary>
        public string? ProjectCharterExists { get; set; }
        /// <summary>
        /// CIP Utilized
        /// </summary>
        public string? CIPUtilized { get; set; }

        /// <summary>
        /// Leaves every property at its default: the ids are 0, ProjectId is default(Guid),
        /// Payback, RoiPercent and PercentComplete are 0, and every nullable member, including
        /// ProjectStage and CrmProjectSourceType, is null.
        /// </summary>
        public ProjectEntity()
        {
        }

        /// <summary>
        /// This positional constructor has forty-six parameters and takes the stage and CRM source
        /// type as nullable ints and percent complete as a decimal; every other argument is copied
        /// unchanged. StageDays, the corporate account code and name, and the three documentation
        /// flag strings are not among its parameters, so they stay null.
        /// </summary>
        public ProjectEntity(
            long financialImpactProjectId,
            long datasourceId,
            string? projectName,
            int? projectStage,
            Guid projectId,
            string? accountNumber,
            string? mdmNumber,
            string? currency,
            DateTime? projectIdentifiedDate,
            DateTime? customerApprovalDate,
            DateTime? actualStartDate,
            DateTime? actualImplementationDate,
            string? city,
            string? stateProvince,
            string? country,
            DateTime? signOffDate,
            string? projectTitle,
            string? deliverable,
            string? accountName,
            string? typeFrom,
            string? repFirstName,
            string? repLastName,
            string? repEmail,
            string? primaryOwnerFirstName,
            string? primaryOwnerLastName,
            string? primaryOwnerEmail,
            string? resCustomerFirstName,
            string? resCustomerLastName,
            string? resCustomerEmail,
            string? projectType,
            string? currentStatus,
            string? projectBenefits,
            DateTime? plannedStartDate,
            DateTime? plannedImplementationDate,
            double payback,
            double roiPercent,
            string? completedActivity,
            string? plannedActivity,
            string? resourcesNeeded,
            DateTime? commentsLastModified,
            DateTime? createdOn,
            string? createdBy,
            DateTime? modifiedOn,
            string? modifiedBy,
            int? crmProjectSourceType,
            decimal percentComplete
        )
        {
            // No assignment here reads another property, so reordering these lines changes
            // nothing; the enum and percent conversions at the end depend only on their own
            // arguments.
            FinancialImpactProjectId = financialImpactProjectId;
            // The datasourceId argument is stored in DatasourceContextPointId; the two names
            // differ but hold the same value.
            DatasourceContextPointId = datasourceId;
            ProjectName = projectName;
            // ProjectId is a non-nullable Guid, so a caller with no id has to pass some Guid
            // value, and that value is stored as given.
            ProjectId = projectId;
            AccountNumber = accountNumber;
            MdmNumber = mdmNumber;
            Currency = currency;
            ProjectIdentifiedDate = projectIdentifiedDate;
            CustomerApprovalDate = customerApprovalDate;
            ActualStartDate = actualStartDate;
            ActualImplementationDate = actualImplementationDate;
            City = city;
            StateProvince = stateProvince;
            Country = country;
            SignOffDate = signOffDate;
            ProjectTitle = projectTitle;
            Deliverable = deliverable;
            AccountName = accountName;
            TypeFrom = typeFrom;
            RepFirstName = repFirstName;
            RepLastName = repLastName;
            RepEmail = repEmail;
            PrimaryOwnerFirstName = primaryOwnerFirstName;
            PrimaryOwnerLastName = primaryOwnerLastName;
            PrimaryOwnerEmail = primaryOwnerEmail;
            ResCustomerFirstName = resCustomerFirstName;
            ResCustomerLastName = resCustomerLastName;
            ResCustomerEmail = resCustomerEmail;
            ProjectType = projectType;
            CurrentStatus = currentStatus;
            ProjectBenefits = projectBenefits;
            PlannedStartDate = plannedStartDate;
            PlannedImplementationDate = plannedImplementationDate;
            // Payback and RoiPercent are non-nullable doubles, so a caller without a figure must
            // pass a number such as 0, which then cannot be told apart from a real zero.
            Payback = payback;
            RoiPercent = roiPercent;
            CompletedActivity = completedActivity;
            PlannedActivity = plannedActivity;
            ResourcesNeeded = resourcesNeeded;
            CommentsLastModified = commentsLastModified;
            CreatedOn = createdOn;
            // CreatedBy and ModifiedBy are strings in this entity and are copied as given, with no
            // parsing or lookup.
            CreatedBy = createdBy;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            // A null stage stays null; any other int is cast to StageType without a range check,
            // so 2 becomes (StageType)2 and an int with no named member is stored as that bare
            // number. The conditional takes its StageType? type from the assignment target,
            // because null and StageType on their own have no common type.
            ProjectStage = projectStage == null ? null : (StageType)projectStage.Value;
            // This applies the same null-preserving cast to the source type. The explicit cast to
            // CrmProjectSourceType? gives both branches one type, so this line does not rely on
            // target typing.
            CrmProjectSourceType = crmProjectSourceType == null ? null : (CrmProjectSourceType?)crmProjectSourceType.Value;
            PercentComplete = Convert.ToDouble(percentComplete);
        }

        /// <summary>
        /// Same as the first overload minus crmProjectSourceType, with forty-five parameters.
        /// CrmProjectSourceType therefore stays null, along with StageDays, the corporate account
        /// code and name, and the three documentation flags.
        /// </summary>
        public ProjectEntity(
            long financialImpactProjectId,
            long datasourceId,
            string? projectName,
            int? projectStage,
            Guid projectId,
            string? accountNumber,
            string? mdmNumber,
            string? currency,
            DateTime? projectIdentifiedDate,
            DateTime? customerApprovalDate,
            DateTime? actualStartDate,
            DateTime? actualImplementationDate,
            string? city,
            string? stateProvince,
            string? country,
            DateTime? signOffDate,
            string? projectTitle,
            string? deliverable,
            string? accountName,
            string? typeFrom,
            string? repFirstName,
            string? repLastName,
            string? repEmail,
            string? primaryOwnerFirstName,
            string? primaryOwnerLastName,
            string? primaryOwnerEmail,
            string? resCustomerFirstName,
            string? resCustomerLastName,
            string? resCustomerEmail,
            string? projectType,
            string? currentStatus,
            string? projectBenefits,
            DateTime? plannedStartDate,
            DateTime? plannedImplementationDate,
            double payback,
            double roiPercent,
            string? completedActivity,
            string? plannedActivity,
            string? resourcesNeeded,
            DateTime? commentsLastModified,
            DateTime? createdOn,
            string? createdBy,
            DateTime? modifiedOn,
            string? modifiedBy,
            decimal percentComplete
        )
        {
            FinancialImpactProjectId = financialImpactProjectId;
            DatasourceContextPointId = datasourceId;
            // Here ProjectId is set before ProjectName, the reverse of the other two overloads;
            // neither assignment reads the other, so the order has no effect.
            ProjectId = projectId;
            ProjectName = projectName;
            AccountNumber = accountNumber;
            MdmNumber = mdmNumber;
            Currency = currency;
            ProjectIdentifiedDate = projectIdentifiedDate;
            CustomerApprovalDate = customerApprovalDate;
            ActualStartDate = actualStartDate;
            ActualImplementationDate = actualImplementationDate;
            City = city;
            StateProvince = stateProvince;
            Country = country;
            SignOffDate = signOffDate;
            ProjectTitle = projectTitle;
            Deliverable = deliverable;
            AccountName = accountName;
            TypeFrom = typeFrom;
            RepFirstName = repFirstName;
            RepLastName = repLastName;
            RepEmail = repEmail;
            PrimaryOwnerFirstName = primaryOwnerFirstName;
            PrimaryOwnerLastName = primaryOwnerLastName;
            PrimaryOwnerEmail = primaryOwnerEmail;
            ResCustomerFirstName = resCustomerFirstName;
            ResCustomerLastName = resCustomerLastName;
            ResCustomerEmail = resCustomerEmail;
            ProjectType = projectType;
            CurrentStatus = currentStatus;
            ProjectBenefits = projectBenefits;
            PlannedStartDate = plannedStartDate;
            PlannedImplementationDate = plannedImplementationDate;
            Payback = payback;
            RoiPercent = roiPercent;
            CompletedActivity = completedActivity;
            PlannedActivity = plannedActivity;
            ResourcesNeeded = resourcesNeeded;
            CommentsLastModified = commentsLastModified;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            // No CrmProjectSourceType assignment follows, because this overload takes no such
            // argument; a caller that needs the source type must use another overload or the
            // setter.
            ProjectStage = projectStage == null ? null : (StageType)projectStage.Value;
            // Uses the same decimal-to-double conversion as the first overload, with the same loss
            // of exactness for values a double cannot hold.
            PercentComplete = Convert.ToDouble(percentComplete);
        }

        /// <summary>
        /// This overload extends the first one: the same forty-six leading parameters in the same
        /// order, then the three documentation flag strings, for forty-nine in all. The parameter
        /// counts differ, so overload resolution picks it only when those three trailing strings
        /// are supplied. StageDays and the corporate account code and name still stay null.
        /// </summary>
        public ProjectEntity(
            long financialImpactProjectId,
            long datasourceId,
            string? projectName,
            int? projectStage,
            Guid projectId,
            string? accountNumber,
            string? mdmNumber,
            string? currency,
            DateTime? projectIdentifiedDate,
            DateTime? customerApprovalDate,
            DateTime? actualStartDate,
            DateTime? actualImplementationDate,
            string? city,
            string? stateProvince,
            string? country,
            DateTime? signOffDate,
            string? projectTitle,
            string? deliverable,
            string? accountName,
            string? typeFrom,
            string? repFirstName,
            string? repLastName,
            string? repEmail,
            string? primaryOwnerFirstName,
            string? primaryOwnerLastName,
            string? primaryOwnerEmail,
            string? resCustomerFirstName,
            string? resCustomerLastName,
            string? resCustomerEmail,
            string? projectType,
            string? currentStatus,
            string? projectBenefits,
            DateTime? plannedStartDate,
            DateTime? plannedImplementationDate,
            double payback,
            double roiPercent,
            string? completedActivity,
            string? plannedActivity,
            string? resourcesNeeded,
            DateTime? commentsLastModified,
            DateTime? createdOn,
            string? createdBy,
            DateTime? modifiedOn,
            string? modifiedBy,
            int? crmProjectSourceType,
            decimal percentComplete,
            string? customerSignOffDocumentationExists,
            string? projectCharterExists,
            string? cipUtilized
        )
        {
            // Field copying matches the first overload line for line up to PercentComplete, so a
            // change to one of these assignments usually has to be repeated in the other overloads
            // to keep them in step.
            FinancialImpactProjectId = financialImpactProjectId;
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
            City = city;
            StateProvince = stateProvince;
            Country = country;
            SignOffDate = signOffDate;
            ProjectTitle = projectTitle;
            Deliverable = deliverable;
            AccountName = accountName;
            TypeFrom = typeFrom;
            RepFirstName = repFirstName;
            RepLastName = repLastName;
            RepEmail = repEmail;
            PrimaryOwnerFirstName = primaryOwnerFirstName;
            PrimaryOwnerLastName = primaryOwnerLastName;
            PrimaryOwnerEmail = primaryOwnerEmail;
            ResCustomerFirstName = resCustomerFirstName;
            ResCustomerLastName = resCustomerLastName;
            ResCustomerEmail = resCustomerEmail;
            ProjectType = projectType;
            CurrentStatus = currentStatus;
            ProjectBenefits = projectBenefits;
            PlannedStartDate = plannedStartDate;
            PlannedImplementationDate = plannedImplementationDate;
            Payback = payback;
            RoiPercent = roiPercent;
            CompletedActivity = completedActivity;
            PlannedActivity = plannedActivity;
            ResourcesNeeded = resourcesNeeded;
            CommentsLastModified = commentsLastModified;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            // Uses the same null-preserving, unchecked cast to StageType as the first overload.
            ProjectStage = projectStage == null ? null : (StageType)projectStage.Value;
            // Uses the same null-preserving, unchecked cast to CrmProjectSourceType as the first
            // overload.
            CrmProjectSourceType = crmProjectSourceType == null ? null : (CrmProjectSourceType?)crmProjectSourceType.Value;
            // Uses the same decimal-to-double conversion as the other overloads.
            PercentComplete = Convert.ToDouble(percentComplete);
            // The three flags are plain strings, so whatever text or null arrives is kept without
            // being turned into a bool; these are the only lines in any constructor that set them.
            CustomerSignOffDocumentationExists = customerSignOffDocumentationExists;
            ProjectCharterExists = projectCharterExists;
            // The cipUtilized parameter maps to the capitalised CIPUtilized property; only this
            // overload assigns it.
            CIPUtilized = cipUtilized;
        }
    }
}
