namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	#region Using Directives

	using System.Collections.Generic;

	using Newtonsoft.Json;

	#endregion

	#region Classes

	/// <summary>
	/// A collection of post-assessment sheets.
	/// </summary>
	public class PostAssessmentSheetCollection
	{
		#region Properties

		/// <summary>
		/// The plant metrics.
		/// </summary>
		public PlantMetricsSheet PlantMetrics { get; set; }

		/// <summary>
		/// The results summary.
		/// </summary>
		public ResultsSummarySheet ResultsSummary { get; set; }

		/// <summary>
		/// The water balance.
		/// </summary>
		public WaterBalanceSheet WaterBalance { get; set; }

		/// <summary>
		/// The fuel balance.
		/// </summary>
		public FuelBalanceSheet FuelBalance { get; set; }

		/// <summary>
		/// The waterfalls.
		/// </summary>
		public WaterfallsSheet Waterfalls { get; set; }

		#endregion

		#region Initializers

		/// <summary>
		/// Inits the collection.
		/// </summary>
		/// <param name="assessment">The containing assessment.</param>
		/// <returns>Self.</returns>
		public PostAssessmentSheetCollection Init(Assessment assessment)
		{
			// Each sheet is created when missing and linked to the assessment. The casts rely on
			// each sheet's Init returning the same instance.
			this.PlantMetrics =
				(PlantMetricsSheet)
				(this.PlantMetrics ?? new PlantMetricsSheet()).Init(assessment);

			this.ResultsSummary =
				(ResultsSummarySheet)
				(this.ResultsSummary ?? new ResultsSummarySheet()).Init(assessment);

			this.WaterBalance =
				(WaterBalanceSheet)
				(this.WaterBalance ?? new WaterBalanceSheet()).Init(assessment);

			this.FuelBalance =
				(FuelBalanceSheet)
				(this.FuelBalance ?? new FuelBalanceSheet()).Init(assessment);

			this.Waterfalls = 
				(WaterfallsSheet)
				(this.Waterfalls ?? new WaterfallsSheet()).Init(assessment);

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
			// Yields the sheets in a fixed order, and that order is the order callers see. A new
			// sheet property has to be added here as well, or it is left out of that enumeration.
			get
			{
				yield return this.PlantMetrics;

				yield return this.ResultsSummary;

				yield return this.WaterBalance;

				yield return this.FuelBalance;

				yield return this.Waterfalls;
			}
		}

		#endregion
	}

	#endregion
}
