/*
 * Holds the four phases of an assessment. Init creates any missing phase and initializes each one
 * with the owning assessment. All lists the phases in the order planning, pre-assessment,
 * assessment, post-assessment.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class AssessmentPhaseCollection
    {
        public PlanningPhase Planning { get; set; }

        public PreAssessmentPhase PreAssessment { get; set; }

        public AssessmentPhase Assessment { get; set; }

        public PostAssessmentPhase PostAssessment { get; set; }

        public AssessmentPhaseCollection Init( Assessment assessment )
        {
            // Phase.Init returns Phase, so each result is cast back; the casts rely on each
            // phase's Init returning the same object.
            Planning = (PlanningPhase)( Planning ?? new PlanningPhase() ).Init( assessment );
            PreAssessment = (PreAssessmentPhase)( PreAssessment ?? new PreAssessmentPhase() ).Init( assessment );
            Assessment = (AssessmentPhase)( Assessment ?? new AssessmentPhase() ).Init( assessment );
            PostAssessment = (PostAssessmentPhase)( PostAssessment ?? new PostAssessmentPhase() ).Init( assessment );

            return this;
        }

        /// <summary>
        /// Kept out of JSON because it only repeats the four properties; it yields null for any
        /// phase Init has not yet set.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Phase> All
        {
            get
            {
                yield return Planning;
                yield return PreAssessment;
                yield return Assessment;
                yield return PostAssessment;
            }
        }
    }
}
