/*
 * Records one action taken against a recommendation: who took it, when, a description, the action
 * and source application, and modification details. Both constructors only store values and apply
 * no checks.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;
using System;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ActionTaken
    {
        public ActionTaken() { }

        /// <summary>
        /// Parameter order differs from property order, and several adjacent parameters are longs
        /// (recommendationId, actionTakenId, modifiedBy), so swapped arguments still compile and
        /// are stored silently.
        /// </summary>
        public ActionTaken(string actionDescription, long actionTakenById, string actionTakenOn, OipUser actionTakenBy, int actionId, long recommendationId, long actionTakenId, long modifiedBy, DateTime modifiedOn, SourceApplicationType sourceApplicationTypeId)
        {
            this.ActionDescription = actionDescription;
            this.ActionTakenById = actionTakenById;
            this.ActionTakenOn = actionTakenOn;
            this.ActionTakenBy = actionTakenBy;
            this.ActionId = actionId;
            this.RecommendationId = recommendationId;
            this.ActionTakenId = actionTakenId;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
            this.SourceApplicationTypeId = sourceApplicationTypeId;
        }

        public string ActionDescription { get; set; }

        public OipUser ActionTakenBy { get; set; }

        /// <summary>
        /// A plain string, unlike ModifiedOn, which is a DateTime, so nothing here parses or
        /// validates it.
        /// </summary>
        public string ActionTakenOn { get; set; }

        public long ActionTakenId { get; set; }

        public long RecommendationId { get; set; }

        public long ActionTakenById { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }
        public int ActionId { get; set; }
        /// <summary>
        /// Holds the SourceApplicationType enum value itself, despite the Id suffix.
        /// </summary>
        public SourceApplicationType SourceApplicationTypeId { get; set; }
    }
}
