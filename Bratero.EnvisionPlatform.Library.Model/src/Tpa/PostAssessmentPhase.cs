/*
 * A post-assessment phase whose Init binds it to the assessment and prepares its sheet collection.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class PostAssessmentPhase : Phase
	{
		public PostAssessmentSheetCollection Sheets { get; set; }

		public PostAssessmentPhase() : 
			base(PhaseId.PostAssessment, TpaResources.PhasePostAssessment)
		{
		}

		public override Phase Init(Assessment assessment)
		{
			base.Init(assessment);

			// Keeps any existing collection; either way all five post-assessment sheets get the
			// same assessment.
			Sheets = (Sheets ?? new PostAssessmentSheetCollection()).Init(assessment);

			return this;
		}
	}
}
