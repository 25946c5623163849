namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	#region Using Directives

	using System.Collections.Generic;

	using Newtonsoft.Json;

	#endregion

	#region Classes

	/// <summary>
	/// A collection of planning sheets.
	/// </summary>
	public class PlanningSheetCollection
	{

		#region Properties

		/// <summary>
		/// The checklist.
		/// </summary>
		public ChecklistSheet Checklist { get; set; }
		#endregion
		/// <summary>
		/// Creates the checklist if missing and links it to the assessment, returning itself.
		/// </summary>
		public PlanningSheetCollection Init(Assessment assessment)
		{
			this.Checklist =
				(ChecklistSheet)
				(this.Checklist ?? new ChecklistSheet()).Init(assessment);

			return this;
		}

		#region Computed

		/// <summary>
		/// All of the assessment sheets in this collection.
		/// </summary>
		[JsonIgnore]
		public IEnumerable<Sheet> All
		{
			// Yields the checklist, which is null until Init has run.
			get
			{
				yield return this.Checklist;


			}
		}
		#endregion
	}

	#endregion
}
