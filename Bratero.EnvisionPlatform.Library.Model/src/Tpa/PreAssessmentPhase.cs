/*
 * A pre-assessment phase whose Init binds the assessment, then initializes its sheet collection.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class PreAssessmentPhase : Phase
	{
		public PreAssessmentSheetCollection Sheets { get; set; }

		public PreAssessmentPhase() : 
			base(PhaseId.PreAssessment, TpaResources.PhasePreAssessment)
		{
		}

		public override Phase Init(Assessment assessment)
		{
			base.Init(assessment);

			// The collection initializes plant info, questionnaire, request and data file sheets,
			// each reusing any existing instance.
			Sheets = (Sheets ?? new PreAssessmentSheetCollection()).Init(assessment);

			return this;
		}
	}
}
