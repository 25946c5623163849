/*
 * Holds the stored fields of one recommendation on a context point: the problem and the
 * recommended action, impact and status enums, the responsible person, audit fields, an optional
 * email-sent time and the source application. RecommendationInstance extends it with display names
 * and related objects.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class RecommendationEntity
    {
        public long RecommendationId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// Typed as the ActionImpactType enum despite the Id suffix; the same holds for
        /// ActionStatusTypeId and SourceApplicationTypeId.
        /// </summary>
        public ActionImpactType ActionImpactTypeId { get; set; }
        public ActionStatusType ActionStatusTypeId { get; set; }
        public string Problem { get; set; }
        public string Recommendation { get; set; }
        public DateTime RecommendedOn { get; set; }
        public long ResponsiblePersonId { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Nullable, so a null argument is kept as null rather than turned into a default date.
        /// </summary>
        public DateTime? EmailSentDate { get; set; }
        /// <summary>
        /// No constructor sets CreatedBy, so it stays 0 unless assigned.
        /// </summary>
        public long CreatedBy { get; set; }
        
        public SourceApplicationType SourceApplicationTypeId { get; set; }

        public RecommendationEntity() { }

        /// <summary>
        /// Takes enums directly, so unlike ContextPoint there is no integer cast here; each
        /// argument is copied unchanged.
        /// </summary>
        public RecommendationEntity(long recommendationId,
                               long contextPointId,
                               ActionImpactType actionImpactTypeId,
                               ActionStatusType actionStatusTypeId,
                               string problem,
                               string recommendation,
                               DateTime recommendedOn,
                               long responsiblePersonId,
                               long modifiedBy,
                               DateTime modifiedOn,
                               DateTime? emailSentDate,
                               SourceApplicationType sourceApplicationTypeId)
        {
            this.RecommendationId = recommendationId;
            this.ContextPointId = contextPointId;
            this.ActionImpactTypeId = actionImpactTypeId;
            this.ActionStatusTypeId = actionStatusTypeId;
            this.Problem = problem;
            this.Recommendation = recommendation;
            this.RecommendedOn = recommendedOn;
            this.ResponsiblePersonId = responsiblePersonId;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
            this.EmailSentDate = emailSentDate;
            this.SourceApplicationTypeId = sourceApplicationTypeId;
        }
    }
}
