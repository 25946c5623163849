/*
 * Holds one site recommendation for display. It carries the ids and texts of the context point,
 * impact and status, the problem and action, the responsible person, the site, audit fields and
 * the actions taken. Each enum id sits beside its own name text and is assigned separately, so
 * both must be set together.
 */
using System;
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Base.Oip;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A site recommendation as the recommendation pages show it (read from the library's
    /// RecommendationInstance, with display texts and status images added).
    /// </summary>
    public class Recommendation
    {
        public long RecommendationId { get; set; }

        public long ContextPointId { get; set; }

        public string ContextPointName { get; set; }

        public string ContextPointStatus { get; set; }

        public int ContextPointTypeId { get; set; }

        public ActionImpactType ActionImpactTypeId { get; set; }

        public string ActionImpactTypeName { get; set; }

        public ActionStatusType ActionStatusTypeId { get; set; }

        public string ActionStatusTypeName { get; set; }

        public string Problem { get; set; }

        public string RecommendedAction { get; set; }

        /// <summary>
        /// A display text, unlike ModifiedOn and EmailSentDate, which are DateTime values.
        /// </summary>
        public string RecommendedOn { get; set; }

        /// <summary>
        /// Typed as the library's OipUser, not the app subclass; the name text is held separately
        /// in FirstAndLastName.
        /// </summary>
        public Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser ResponsiblePerson { get; set; }

        public string FirstAndLastName { get; set; }

        public long SiteId { get; set; }

        public string SiteName { get; set; }

        public DateTime? EmailSentDate { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long CreatedBy { get; set; }

        public SourceApplicationType SourceApplicationTypeId { get; set; }

        public string RecommendationStatusSource { get; set; }

        public string ImpactSource { get; set; }

        public string LastAction { get; set; }

        /// <summary>
        /// Null until assigned, so readers must check before enumerating.
        /// </summary>
        public List<ActionTaken> ActionsTaken { get; set; }
    }
}
