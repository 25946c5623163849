/*
 * Extends RecommendationEntity with view data: context point and site names and ids, a count, the
 * responsible and creating users, attachments, actions taken, enabled services, notification
 * recipients, savings and account details. Two computed properties turn the inherited
 * ActionStatusTypeId and ActionImpactTypeId values into enum member names. Constructors either set
 * a few inherited members directly, or hand the shared recommendation fields to a base constructor
 * and then set the view fields locally. Properties that a constructor does not take keep their
 * defaults until a caller sets them.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Base.TVD;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Entity.Recommendation;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class RecommendationInstance : RecommendationEntity
    {
        public string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public string ContextPointStatus { get; set; }
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        /// <summary>
        /// Only the two short constructors set RecommendationCount; every full constructor leaves
        /// it at zero.
        /// </summary>
        public int RecommendationCount { get; set; }
        public string ActionStatusTypeName
        {
            get
            {
                // The namespace is written out so the lookup always uses the WaterServices enum,
                // whatever the using directives bring in. Enum.GetName returns null when no member
                // has the stored value, so an unknown status reads as null rather than as a
                // number.
                return Enum.GetName(typeof(Base.WaterServices.ActionStatusType), this.ActionStatusTypeId);
            }
        }
        public string ActionImpactTypeName
        {
            get
            {
                // The same lookup as ActionStatusTypeName, against the WaterServices
                // ActionImpactType enum; an undefined value gives null.
                return Enum.GetName(typeof(Base.WaterServices.ActionImpactType), this.ActionImpactTypeId);
            }
        }
        /// <summary>
        /// Constructors pass only the numeric responsiblePersonId and createdBy to the base, so
        /// ResponsiblePerson and CreatedByUser stay null until a caller assigns full User objects.
        /// </summary>
        public Users.User ResponsiblePerson { get; set; }
        /// <summary>
        /// FileAttachments, ActionsTaken and EnabledServices have no initializers and no
        /// constructor creates them, so each is null, not empty, until assigned.
        /// </summary>
        public List<FileAttachment> FileAttachments { get; set; }
        public List<ActionTaken> ActionsTaken { get; set; }
        public List<Service.Service> EnabledServices { get; set; }
        public string Message { get; set; }
        public Users.User CreatedByUser { get; set; }
        /// <summary>
        /// Only the overload that takes a recipient list sets this; every other constructor leaves
        /// it null.
        /// </summary>
        public List<RecommendationNotificationRecipients> RecommendationNotificationRecipientsList { get; set; }
        /// <summary>
        /// No constructor fills SavingList or sets IsSavingAvailable, so they start as null and
        /// false.
        /// </summary>
        public List<ValueService.Savings> SavingList { get; set; }
        /// <summary>
        /// Nullable: only the account overloads set it, and every other constructor leaves it null.
        /// </summary>
        public long? AccountContextPointId { get; set; }
        public bool IsSavingAvailable { get; set; }
        /// <summary>
        /// Only the four-argument short constructor sets this flag; every other path leaves it
        /// false.
        /// </summary>
        public bool IsAIGenerated { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// StageTypeId, CategoryId and SourceIdentifier start as null; CategoryId is set only by
        /// the two overloads that take categoryId.
        /// </summary>
        public StageType? StageTypeId { get; set; }
        public long? CategoryId { get; set; }
        public string SourceIdentifier { get; set; }

        public RecommendationInstance()
        {
        }

        /// <summary>
        /// Lightweight form holding a context point id, a status and a count. The base's
        /// parameterless constructor runs first, and the inherited ContextPointId and
        /// ActionStatusTypeId are then assigned through their setters.
        /// </summary>
        public RecommendationInstance(long contextPointId, ActionStatusType actionStatusTypeId, int recommendationCount)
        {
            this.ContextPointId = contextPointId;
            this.ActionStatusTypeId = actionStatusTypeId;
            this.RecommendationCount = recommendationCount;
        }

        /// <summary>
        /// Same as the three-argument form, and also records whether the recommendation was AI
        /// generated.
        /// </summary>
        public RecommendationInstance(long contextPointId, ActionStatusType actionStatusTypeId, int recommendationCount, bool isAIGenerated)
        {
            this.ContextPointId = contextPointId;
            this.ActionStatusTypeId = actionStatusTypeId;
            this.RecommendationCount = recommendationCount;
            this.IsAIGenerated = isAIGenerated;
        }

        /// <summary>
        /// Full form without an expected resolution date. The short sourceApplicationTypeId is cast
        /// to SourceApplicationType with no range check, so a number with no named member passes
        /// through as an unnamed enum value. The context point name and type and the site id and
        /// name are then set here.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime createdOn, short sourceApplicationTypeId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }

        /// <summary>
        /// Same as the previous form, with expectedResolutionDate inserted after recommendedOn and
        /// passed to the base overload that accepts it.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime createdOn, short sourceApplicationTypeId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }
        /// <summary>
        /// Adds the notification recipient list to the expected-resolution form and stores it by
        /// reference, without copying.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime createdOn, short sourceApplicationTypeId, List<RecommendationNotificationRecipients> recommendationNotificationRecipientsList)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.RecommendationNotificationRecipientsList = recommendationNotificationRecipientsList;
        }

        /// <summary>
        /// Escalation form: escalate and timesRecommended come right after responsiblePersonId, and
        /// createdOn is nullable here. All three are passed to the base overload that accepts them.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime? createdOn, short sourceApplicationTypeId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn,
             responsiblePersonId, escalate, timesRecommended, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }

        /// <summary>
        /// Escalation form that also takes expectedResolutionDate right after recommendedOn.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime? createdOn, short sourceApplicationTypeId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, escalate, timesRecommended, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }

        /// <summary>
        /// Forwards the same recommendation fields as the expected-resolution form to the base,
        /// then sets the context point name and type and the site id and name.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime createdOn, short sourceApplicationTypeId,
        int? eRoiTypeId, SavingCategoryType categoryTypeId, double monetaryAmountBase, double monetaryAmountInDisplayUnit, string displayCurrency, double? amountBase, double? amountInDisplayUnit,
         string displayUnit, DateTime startDate, DateTime endDate, DateTime savingsCreatedOn)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }

        /// <summary>
        /// Forwards the same fields as the escalation form with expected resolution date to the
        /// base, then sets the context point and site fields.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime? createdOn, short sourceApplicationTypeId,
        int? eRoiTypeId, SavingCategoryType categoryTypeId, double monetaryAmountBase, double monetaryAmountInDisplayUnit, string displayCurrency, double? amountBase, double? amountInDisplayUnit,
         string displayUnit, DateTime startDate, DateTime endDate, DateTime savingsCreatedOn)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, escalate, timesRecommended, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
        }

        /// <summary>
        /// Account form. The long accountContextPointId and categoryId widen into nullable
        /// properties, so an instance built this way never has them null; accountNumber is stored
        /// as given.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId,
        string siteName, DateTime? emailSentDate, long createdBy, DateTime createdOn, short sourceApplicationTypeId, long accountContextPointId, long categoryId, string accountNumber)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.AccountContextPointId = accountContextPointId;
            this.CategoryId = categoryId;
            this.AccountNumber = accountNumber;
        }

        /// <summary>
        /// accountContextPointId sits right after emailSentDate and before createdBy. Both are
        /// longs, so swapping them at a call site compiles and silently exchanges the account and
        /// creator ids. This form sets CategoryId, but AccountNumber stays null.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long accountContextPointId, long createdBy, DateTime createdOn, short sourceApplicationTypeId,
        int? eRoiTypeId, SavingCategoryType categoryTypeId, double monetaryAmountBase, double monetaryAmountInDisplayUnit, string displayCurrency, double? amountBase, double? amountInDisplayUnit,
        string displayUnit, DateTime startDate, DateTime endDate, DateTime savingsCreatedOn, long categoryId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.AccountContextPointId = accountContextPointId;
            this.CategoryId = categoryId;
        }

        /// <summary>
        /// Escalation form with account data. Here accountContextPointId is a nullable long, so it
        /// may arrive null, and accountNumber is stored; CategoryId keeps its default.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long createdBy, DateTime? createdOn, short sourceApplicationTypeId,
        int? eRoiTypeId, SavingCategoryType categoryTypeId, int measurementId, double monetaryAmountBase, double monetaryAmountInDisplayUnit, string displayCurrency, double? amountBase,
        double? amountInDisplayUnit, string displayUnit, DateTime startDate, DateTime endDate, DateTime savingsCreatedOn, long? accountContextPointId, string accountNumber)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, escalate, timesRecommended, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.AccountContextPointId = accountContextPointId;
            this.AccountNumber = accountNumber;
        }

        /// <summary>
        /// Expected-resolution form with accountContextPointId placed after emailSentDate, the same
        /// position as the account-and-category form; CategoryId and AccountNumber stay null.
        /// </summary>
        public RecommendationInstance(long recommendationId, long contextPointId, string contextPointName, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation,
        DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, int contextPointTypeId, long siteId, string siteName, DateTime? emailSentDate, long accountContextPointId, long createdBy, DateTime createdOn, short sourceApplicationTypeId)
            : base(recommendationId, contextPointId, actionImpactTypeId, actionStatusTypeId, problem, recommendation, recommendedOn, expectedResolutionDate,
             responsiblePersonId, modifiedBy, modifiedOn, emailSentDate, createdBy, createdOn, (SourceApplicationType)sourceApplicationTypeId)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointName = contextPointName;
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.AccountContextPointId = accountContextPointId;
        }
    }
}
