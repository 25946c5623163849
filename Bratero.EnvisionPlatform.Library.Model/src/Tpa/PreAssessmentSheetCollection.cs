namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	#region Using Directives

	using System.Collections.Generic;

	using Newtonsoft.Json;

	#endregion

	#region Classes

	/// <summary>
	/// A collection of pre-assessment sheets.
	/// </summary>
	public class PreAssessmentSheetCollection
	{
		#region Properties

		/// <summary>
		/// The plant information sheet.
		/// </summary>
		public PlantInfoSheet PlantInfo { get; set; }

		/// <summary>
		/// The questionnaire.
		/// </summary>
		public QuestionnaireSheet Questionnaire { get; set; }

		/// <summary>
		/// The request.
		/// </summary>
		public RequestSheet Request { get; set; }

		/// <summary>
		/// The data file.
		/// </summary>
		public DataFileSheet DataFile { get; set; }

		#endregion

		#region Initializers

		/// <summary>
		/// Inits the collection.
		/// </summary>
		/// <param name="assessment">The containing assessment.</param>
		/// <returns>Self.</returns>
		public PreAssessmentSheetCollection Init(Assessment assessment)
		{
			// Each sheet is created when missing and linked to the assessment. The casts rely on
			// each sheet's Init returning the same instance.
			this.PlantInfo = 
				(PlantInfoSheet)
				(this.PlantInfo ?? new PlantInfoSheet()).Init(assessment);

			this.Questionnaire =
				(QuestionnaireSheet)
				(this.Questionnaire ?? new QuestionnaireSheet()).Init(assessment);

			this.Request = 
				(RequestSheet)
				(this.Request ?? new RequestSheet()).Init(assessment);

			this.DataFile = 
				(DataFileSheet)
				(this.DataFile ?? new DataFileSheet()).Init(assessment);

			return this;
		}

		#endregion

		#region Computed

		/// <summary>
		/// All of the assessment sheets in this collection.
		/// </summary>
		[JsonIgnore]
		public IEnumerable<Sheet> All
		{
			// Yields the sheets in a fixed order, and that order is the order callers see. Members
			// are null until Init has run, and a new sheet property has to be added here as well.
			get
			{
				yield return this.PlantInfo;

				yield return this.Questionnaire;

				yield return this.Request;

				yield return this.DataFile;
			}
		}

		#endregion
	}

	#endregion
}
