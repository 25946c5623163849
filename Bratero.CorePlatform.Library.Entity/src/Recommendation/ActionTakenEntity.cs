/*
 * Holds one action recorded against a recommendation: who took it, when, and audit fields for the
 * last change. An object is either built empty and filled through the setters, or built by one of
 * two constructors that differ only in whether the source application is supplied.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using System;

namespace Bratero.CorePlatform.Library.Entity.Recommendation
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
        /// This stays at the enum's default value 0 when the seven-argument constructor or the
        /// empty constructor is used.
        /// </summary>
        public SourceApplicationType SourceApplicationTypeId { get; set; }

        public ActionTakenEntity() { }
        /// <summary>
        /// Copies each argument to the property of the same name. SourceApplicationTypeId is not
        /// set here.
        /// </summary>
        public ActionTakenEntity
            (
            long actionTakenId,
            long recommendationId,
            string actionDescription,
            long actionTakenById,
            DateTime actionTakenOn,
            long modifiedBy,
            DateTime modifiedOn
            )
        {
            ActionTakenId = actionTakenId;
            RecommendationId = recommendationId; ;
            ActionDescription = actionDescription;
            ActionTakenById = actionTakenById;
            ActionTakenOn = actionTakenOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Same as the shorter overload, but it also records the source application.
        /// </summary>
        public ActionTakenEntity
            (
            long actionTakenId,
            long recommendationId,
            string actionDescription,
            long actionTakenById,
            DateTime actionTakenOn,
            long modifiedBy,
            DateTime modifiedOn,
            SourceApplicationType sourceApplicationTypeId
            )
        {
            ActionTakenId = actionTakenId;
            RecommendationId = recommendationId; ;
            ActionDescription = actionDescription;
            ActionTakenById = actionTakenById;
            ActionTakenOn = actionTakenOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            SourceApplicationTypeId = sourceApplicationTypeId;
        }
    }
}
