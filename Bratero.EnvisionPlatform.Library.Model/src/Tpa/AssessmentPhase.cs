/*
 * The assessment phase: Init runs the base Phase setup, then creates its sheet collection if it is
 * missing and initializes it against the same assessment.
 */
using Bratero.EnvisionPlatform.Library.Base.Tpa;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class AssessmentPhase : Phase
    {
        public AssessmentSheetCollection Sheets {
            get;
            set;
        }

        public AssessmentPhase() : base( PhaseId.Assessment, TpaResources.PhaseAssessment )
        {
        }

        public override Phase Init( Tpa.Assessment assessment )
        {
            base.Init( assessment );

            Sheets = ( Sheets ?? new AssessmentSheetCollection() ).Init( assessment );

            return this;
        }
    }
}
