/*
 * Grades manganese fouling risk by comparing the tower water's Mn concentration in mg/L with a
 * high and a very-high threshold. There are three threshold pairs: 0.1/0.3 mg/L when no dispersant
 * is detected, 1.5/2.0 with a dispersant, and 0.5/1.0 with a dispersant on a HasSS304 site. Solve
 * first records which dispersant groups are present, then picks the pair, then appends
 * band-specific text to the recommendation. CanRun excludes seawater sites.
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

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
	public class ManganeseFouling : PerformanceMetric
	{		
        #region Constants

		private static readonly Manganese THRESH_HIGH_NO_POLYMER = new Manganese(0.1D, SpeciesSubunit.MilligramPerLiter);
		private static readonly Manganese THRESH_VERY_HIGH_NO_POLYMER = new Manganese(0.3D, SpeciesSubunit.MilligramPerLiter);
		private static readonly Manganese THRESH_HIGH_WITH_POLYMER = new Manganese(1.5D, SpeciesSubunit.MilligramPerLiter);
		private static readonly Manganese THRESH_VERY_HIGH_WITH_POLYMER = new Manganese(2.0D, SpeciesSubunit.MilligramPerLiter);
		/// <summary>
		/// This tighter pair is used only when a dispersant is detected and HasSS304 is set.
		/// Without a dispersant the flag does not change the thresholds.
		/// </summary>
		private static readonly Manganese THRESH_HIGH_WITH_POLYMER_SS304 = new Manganese(0.5D, SpeciesSubunit.MilligramPerLiter);
		private static readonly Manganese THRESH_VERY_HIGH_WITH_POLYMER_SS304 = new Manganese(1.0D, SpeciesSubunit.MilligramPerLiter);

        #endregion
        #region Properties

		public override int SortOrder { get { return 12; } }

		/// <summary>
		/// Both unit systems show mg/L. A preferredUnit without an entry here makes the lookup in
		/// Solve throw KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem,Dictionary<Type,string>>()
		{
			{UnitSystem.US,   new Dictionary<Type, string>() { {typeof(Manganese), SpeciesSubunit.MilligramPerLiter.ToString()} }},
			{UnitSystem.SI, new Dictionary<Type, string>() { {typeof(Manganese), SpeciesSubunit.MilligramPerLiter.ToString()} }},
		};
        #endregion
        #region Constructors

		public ManganeseFouling()
		{
		}
        #endregion
        #region Methods
		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			this.ValidateInputs(towerWater, products, cwoData);

			PerformanceMetricResult metric = new PerformanceMetricResult(MetricCategory.Scale, Names.MnFouling, MetricModelID.ManganeseFouling, new Manganese(double.NaN));

			// Feature specific variables
			string separator = ci.TextInfo.ListSeparator;
			string units = DISPLAY_UNITS[preferredUnit][typeof(Manganese)];
			
			// Dispersant detection using Upcast descriptors
			bool hasDispersant = false;
			StringBuilder hasDispersantList = new StringBuilder(DefaultStringBuilderCapacity);
			// The ternary adds a separator only after an earlier group has matched, so the list
			// has no leading separator and each later item follows the culture's list separator.
			if (towerWater.Nonconventional.HSP1 > HSP1.Zero || towerWater.Nonconventional.tagHSP1 > TagHSP1.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_HSP1, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}
			if (towerWater.Nonconventional.HSP2 > HSP2.Zero || towerWater.Nonconventional.tagHSP2 > TagHSP2.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_HSP2, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}
			if (towerWater.Nonconventional.tagHCP > TagHCP.Zero)
			{
				hasDispersantList.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_HCP, hasDispersant ? separator : string.Empty);
				hasDispersant = true;
			}

			// Manganese Threshold Values - dependent on dispersant and SS304 usage
			Manganese thresh_high, thresh_very_high;
			if (hasDispersant)
			{
				// This assigns rather than appends and starts the recommendation; every later text
				// is added to it with +=.
				metric.Recommendation = string.Format(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_DispersantList, hasDispersantList);
				
				// Example: with a dispersant present, HasSS304 set and 0.8 mg/L, the thresholds
				// are 0.5 and 1.0, so the value lands in the middle band and turns red. Without
				// HasSS304 the same 0.8 is under 1.5 and green.
				if (cwoData.HasSS304)
				{
					thresh_high = THRESH_HIGH_WITH_POLYMER_SS304;
					thresh_very_high = THRESH_VERY_HIGH_WITH_POLYMER_SS304;
				}
				else
				{			
					thresh_high = THRESH_HIGH_WITH_POLYMER;
					thresh_very_high = THRESH_VERY_HIGH_WITH_POLYMER;
				}
			}
			else
			{
				metric.Recommendation = Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_NoMnDispersant;
				thresh_high = THRESH_HIGH_NO_POLYMER;
				thresh_very_high = THRESH_VERY_HIGH_NO_POLYMER;
			}
						
			// Get the raw value
			var rawVal = towerWater.Conventional.Mn;
			metric.ResultValue = rawVal;

            // The value and the thresholds are both rounded by RoundConcentration, so a value that
            // ties a threshold after rounding falls into the lower band.
            if (RoundConcentration(rawVal[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(thresh_high[SpeciesSubunit.MilligramPerLiter]))
			{
				metric.ResultColor = MetricColor.Green;
                metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_ValueGood, units),
					thresh_high);
			}			
			else if (RoundConcentration(rawVal[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(thresh_very_high[SpeciesSubunit.MilligramPerLiter]))
			{
				// HasSS304 counts twice when a dispersant is present: it tightens the thresholds
				// above, and here in the middle band it turns yellow into red and adds its own
				// warning.
				if (cwoData.HasSS304)
				{
					metric.ResultColor = MetricColor.Red;
					metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_HasSS304;
				}
				else
				{
					metric.ResultColor = MetricColor.Yellow;					
				}

                metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_ValueHigh, units),
					thresh_high);
			}
			else
			{
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_MnFoul_ValueTooHigh;
			}

			// The rounded value is divided by the chosen very-high threshold, so the scale depends
			// on which pair was picked; the SS304 example gives 0.8 / 1.0 = 0.8.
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
