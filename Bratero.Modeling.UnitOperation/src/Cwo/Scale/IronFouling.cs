/*
 * Grades iron fouling risk by comparing the tower water's combined Fe2 and Fe3 concentration in
 * mg/L against a high and a very-high threshold. The thresholds depend on whether any of three
 * dispersant groups is detected among the nonconventional species: with one present they are 5.0
 * and 8.0 mg/L, without one 0.4 and 0.6 mg/L. Solve builds the recommendation as it goes, with a
 * dispersant list or a no-dispersant note first, then text for the band the value falls in. CanRun
 * excludes seawater sites.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Resources;

using Velrirel.Numerics.SI;

using Bratero.Modeling;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

#pragma warning disable 0169

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
	public class IronFouling : PerformanceMetric
	{
		#region Constants

		private static readonly TotalIron THRESH_HIGH_NO_POLYMER = new TotalIron(0.4D, SpeciesSubunit.MilligramPerLiter);
		private static readonly TotalIron THRESH_VERY_HIGH_NO_POLYMER = new TotalIron(0.6D, SpeciesSubunit.MilligramPerLiter);
		private static readonly TotalIron THRESH_HIGH_WITH_POLYMER = new TotalIron(5.0D, SpeciesSubunit.MilligramPerLiter);
		private static readonly TotalIron THRESH_VERY_HIGH_WITH_POLYMER = new TotalIron(8.0D, SpeciesSubunit.MilligramPerLiter);

		#endregion
		#region Properties

		public override int SortOrder { get { return 11; } }

		/// <summary>
		/// Both unit systems map to mg/L, so the displayed unit does not change with preferredUnit.
		/// A UnitSystem missing from this table makes the lookup in Solve throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
{
{UnitSystem.US,   new Dictionary<Type, string>() { {typeof(TotalIron), SpeciesSubunit.MilligramPerLiter.ToString()} }},
{UnitSystem.SI, new Dictionary<Type, string>() { {typeof(TotalIron), SpeciesSubunit.MilligramPerLiter.ToString()} }},
};
		#endregion
		#region Constructors

		public IronFouling()
		{
		}
		#endregion
		#region Methods
		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			this.ValidateInputs(towerWater, products, cwoData);

			PerformanceMetricResult metric = new PerformanceMetricResult(MetricCategory.Scale, Names.IronFouling, MetricModelID.IronFouling, new TotalIron(double.NaN));

			// Feature specific variables
			string separator = ci.TextInfo.ListSeparator;
			string units = DISPLAY_UNITS[preferredUnit][typeof(TotalIron)];

			// Dispersant detection using Upcast descriptors
			bool hasDispersant = false;
			StringBuilder hasDispersantList = new StringBuilder(DefaultStringBuilderCapacity);
			// A group gets a leading separator only after an earlier group has matched. So the
			// first entry has an empty prefix and each later one is prefixed with the culture's
			// list separator.
			if (towerWater.Nonconventional.HSP1 > HSP1.Zero || towerWater.Nonconventional.tagHSP1 > TagHSP1.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_HSP1, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}
			if (towerWater.Nonconventional.HSP2 > HSP2.Zero || towerWater.Nonconventional.tagHSP2 > TagHSP2.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_HSP2, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}
			if (towerWater.Nonconventional.tagHCP > TagHCP.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_HCP, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}

			// Iron Threshold Values - dependent on dispersant
			TotalIron thresh_high, thresh_very_high;
			if (hasDispersant)
			{
				metric.Recommendation = string.Format(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_DispersantList, hasDispersantList);
				thresh_high = THRESH_HIGH_WITH_POLYMER;
				thresh_very_high = THRESH_VERY_HIGH_WITH_POLYMER;
			}
			else
			{
				metric.Recommendation = Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_NoFeDispersant;
				thresh_high = THRESH_HIGH_NO_POLYMER;
				thresh_very_high = THRESH_VERY_HIGH_NO_POLYMER;
			}

			// Get the raw value
			var rawVal = towerWater.Conventional.Fe2 + towerWater.Conventional.Fe3;
			metric.ResultValue = rawVal;
			
			// Both sides pass through RoundConcentration before the comparison, so a value that
			// rounds onto the threshold counts as within it. For example, without a dispersant 0.5
			// mg/L is above 0.4 and at most 0.6, so it lands in the middle band.
			if (RoundConcentration(rawVal[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(thresh_high[SpeciesSubunit.MilligramPerLiter]))
			{
				metric.ResultColor = MetricColor.Green;
				metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_ValueGood, units),
					thresh_high);
			}
			else if (RoundConcentration(rawVal[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(thresh_very_high[SpeciesSubunit.MilligramPerLiter]))
			{
				// In the middle band the HasSS304 flag alone decides between red and yellow. Above
				// the very-high threshold the result is red regardless of the flag.
				if (cwoData.HasSS304)
				{
					metric.ResultColor = MetricColor.Red;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_HasSS304;
				}
				else
				{
					metric.ResultColor = MetricColor.Yellow;
				}

				metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_ValueHigh, units),
								thresh_high);
			}
			else
			{
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_FeFoul_ValueTooHigh;
			}

			// The rounded value is divided by the very-high threshold, which is not itself
			// rounded. For example, 0.5 mg/L gives 0.5 / 0.6 ≈ 0.83 without a dispersant and 0.5 /
			// 8.0 = 0.0625 with one.
			metric.ScaledResultValue = RoundConcentration(rawVal[SpeciesSubunit.MilligramPerLiter]) / thresh_very_high[SpeciesSubunit.MilligramPerLiter];

			return metric;
		}

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
			if (cwoData.SeaWater)
				return false;

			return true;
        }

		#endregion
	}
}
