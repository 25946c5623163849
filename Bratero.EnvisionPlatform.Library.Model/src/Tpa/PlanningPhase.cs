/*
 * A planning phase whose Init binds it to the assessment, then initializes its sheet collection,
 * holding one checklist sheet.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	public class PlanningPhase : Phase
	{
		public PlanningSheetCollection Sheets { get; set; }

		public PlanningPhase() : 
			base(PhaseId.Planning, TpaResources.PhasePlanning)
		{
		}

		public override Phase Init(Assessment assessment)
		{
			base.Init(assessment);

			// An existing collection is kept, and a new one is created only when Sheets is null.
			Sheets = (Sheets ?? new PlanningSheetCollection()).Init(assessment);

			return this;
		}
	}
}
