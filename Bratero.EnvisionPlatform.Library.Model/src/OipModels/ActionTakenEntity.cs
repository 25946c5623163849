/*
 * Holds the persisted fields of one action taken on a recommendation. It is keyed by
 * ActionTakenId, linked to its recommendation by RecommendationId, and extended by ActionTaken
 * with the user object.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class ActionTakenEntity
    {
        public long ActionTakenId { get; set; }
        public long RecommendationId { get; set; }
        public string ActionDescription { get; set; }
        public long ActionTakenById { get; set; }
        public DateTime ActionTakenOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Despite the Id suffix this is typed as the SourceApplicationType enum, not a numeric
        /// key.
        /// </summary>
        public Library.Base.Oip.SourceApplicationType SourceApplicationTypeId { get; set; }

        /// <summary>
        /// Leaves every field at its default: zero ids, a null description, DateTime.MinValue
        /// timestamps and the enum's zero value.
        /// </summary>
        public ActionTakenEntity()
        { }

        /// <summary>
        /// Copies each argument to the same-named property with no validation.
        /// </summary>
        public ActionTakenEntity(long actionTakenId,
                                  long recommendationId,
                                  string actionDescription,
                                  long actionTakenById,
                                  DateTime actionTakenOn,
                                  long modifiedBy,
                                  DateTime modifiedOn,
                                  Library.Base.Oip.SourceApplicationType sourceApplicationTypeId)
        {
            this.ActionTakenId = actionTakenId;
            this.RecommendationId = recommendationId;
            this.ActionDescription = actionDescription;
            this.ActionTakenById = actionTakenById;
            this.ActionTakenOn = actionTakenOn;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
            this.SourceApplicationTypeId = sourceApplicationTypeId;
        }
    }
}
