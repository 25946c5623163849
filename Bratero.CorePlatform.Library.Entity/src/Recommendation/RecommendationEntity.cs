/*
 * Holds one recommendation tied to a context point. It carries the problem and recommended text,
 * impact and status enums, the responsible person, escalation and repeat count, expected
 * resolution, email-sent date and audit fields. There are five constructor overloads with 13 to 17
 * parameters, so the argument count alone picks one. Any field an overload omits keeps its
 * default: Escalate is false, TimesRecommended is 0, and ExpectedResolutionDate or CreatedOn is
 * null unless the chosen overload or a later assignment sets them.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using Bratero.CorePlatform.Library.Base.WaterServices;
using System;

namespace Bratero.CorePlatform.Library.Entity.Recommendation;

public class RecommendationEntity
{
    public long RecommendationId { get; set; }
    public long ContextPointId { get; set; }

    public ActionImpactType ActionImpactTypeId { get; set; }

    public ActionStatusType ActionStatusTypeId { get; set; }

    public string Problem { get; set; }
    public string Recommendation { get; set; }

    public DateTime RecommendedOn { get; set; }
    /// <summary>
    /// Null unless given; only the 15- and 17-parameter overloads take it.
    /// </summary>
    public DateTime? ExpectedResolutionDate { get; set; }

    public long ResponsiblePersonId { get; set; }
    /// <summary>
    /// False unless set; only the 16- and 17-parameter overloads take it, together with
    /// TimesRecommended.
    /// </summary>
    public bool Escalate { get; set; }

    public int TimesRecommended { get; set; }

    public long ModifiedBy { get; set; }

    public DateTime ModifiedOn { get; set; }

    /// <summary>
    /// Every overload with parameters requires this argument, but it is nullable, so a caller can
    /// pass null.
    /// </summary>
    public DateTime? EmailSentDate { get; set; }

    public long CreatedBy { get; set; }
    /// <summary>
    /// Nullable here, but the 14- and 15-parameter overloads take a non-nullable DateTime, so
    /// objects built through them always have a value, while the 13-parameter overload leaves it
    /// null.
    /// </summary>
    public DateTime? CreatedOn { get; set; }

    public SourceApplicationType SourceApplicationTypeId { get; set; }

    /// <summary>
    /// Leaves every property at its default, with each enum at its zero value.
    /// </summary>
    public RecommendationEntity() { }

    /// <summary>
    /// The smallest overload, with 13 parameters and no expected resolution date, escalation,
    /// repeat count or creation time.
    /// </summary>
    public RecommendationEntity(long recommendationId, long contextPointId, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation, DateTime recommendedOn, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, DateTime? emailSentDate, long createdBy, SourceApplicationType sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        ContextPointId = contextPointId;
        ActionImpactTypeId = actionImpactTypeId;
        ActionStatusTypeId = actionStatusTypeId;
        Problem = problem;
        Recommendation = recommendation;
        RecommendedOn = recommendedOn;
        ResponsiblePersonId = responsiblePersonId;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        EmailSentDate = emailSentDate;
        CreatedBy = createdBy;
        SourceApplicationTypeId = sourceApplicationTypeId;
    }

    /// <summary>
    /// Adds escalate, timesRecommended and a nullable createdOn to the 13-parameter set, but not
    /// expectedResolutionDate.
    /// </summary>
    public RecommendationEntity(long recommendationId, long contextPointId, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation, DateTime recommendedOn, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, DateTime? emailSentDate, long createdBy, DateTime? createdOn, SourceApplicationType sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        ContextPointId = contextPointId;
        ActionImpactTypeId = actionImpactTypeId;
        ActionStatusTypeId = actionStatusTypeId;
        Problem = problem;
        Recommendation = recommendation;
        RecommendedOn = recommendedOn;
        ResponsiblePersonId = responsiblePersonId;
        Escalate = escalate;
        TimesRecommended = timesRecommended;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        EmailSentDate = emailSentDate;
        CreatedBy = createdBy;
        CreatedOn = createdOn;
        SourceApplicationTypeId = sourceApplicationTypeId;
    }

    /// <summary>
    /// The only overload that assigns every property, with 17 parameters.
    /// </summary>
    public RecommendationEntity(long recommendationId, long contextPointId, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation, DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, bool escalate, int timesRecommended, long modifiedBy, DateTime modifiedOn, DateTime? emailSentDate, long createdBy, DateTime? createdOn, SourceApplicationType sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        ContextPointId = contextPointId;
        ActionImpactTypeId = actionImpactTypeId;
        ActionStatusTypeId = actionStatusTypeId;
        Problem = problem;
        Recommendation = recommendation;
        RecommendedOn = recommendedOn;
        ExpectedResolutionDate = expectedResolutionDate;
        ResponsiblePersonId = responsiblePersonId;
        Escalate = escalate;
        TimesRecommended = timesRecommended;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        EmailSentDate = emailSentDate;
        CreatedBy = createdBy;
        CreatedOn = createdOn;
        SourceApplicationTypeId = sourceApplicationTypeId;
    }

    /// <summary>
    /// The 13-parameter set plus a non-nullable createdOn placed just before
    /// sourceApplicationTypeId.
    /// </summary>
    public RecommendationEntity(long recommendationId, long contextPointId, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation, DateTime recommendedOn, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, DateTime? emailSentDate, long createdBy, DateTime createdOn, SourceApplicationType sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        ContextPointId = contextPointId;
        ActionImpactTypeId = actionImpactTypeId;
        ActionStatusTypeId = actionStatusTypeId;
        Problem = problem;
        Recommendation = recommendation;
        RecommendedOn = recommendedOn;
        ResponsiblePersonId = responsiblePersonId;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        EmailSentDate = emailSentDate;
        CreatedBy = createdBy;

        CreatedOn = createdOn;
        SourceApplicationTypeId = sourceApplicationTypeId;
    }

    /// <summary>
    /// The 14-parameter overload plus expectedResolutionDate right after recommendedOn, the same
    /// slot it takes in the 17-parameter overload.
    /// </summary>
    public RecommendationEntity(long recommendationId, long contextPointId, ActionImpactType actionImpactTypeId, ActionStatusType actionStatusTypeId, string problem, string recommendation, DateTime recommendedOn, DateTime? expectedResolutionDate, long responsiblePersonId, long modifiedBy, DateTime modifiedOn, DateTime? emailSentDate, long createdBy, DateTime createdOn, SourceApplicationType sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        ContextPointId = contextPointId;
        ActionImpactTypeId = actionImpactTypeId;
        ActionStatusTypeId = actionStatusTypeId;
        Problem = problem;
        Recommendation = recommendation;
        RecommendedOn = recommendedOn;
        ExpectedResolutionDate = expectedResolutionDate;
        ResponsiblePersonId = responsiblePersonId;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        EmailSentDate = emailSentDate;
        CreatedBy = createdBy;

        CreatedOn = createdOn;
        SourceApplicationTypeId = sourceApplicationTypeId;
    }
}
