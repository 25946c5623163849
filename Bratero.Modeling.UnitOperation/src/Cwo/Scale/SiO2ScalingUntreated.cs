/*
 * Rates silica scaling risk by dividing the tower water's silica concentration by a silica limit
 * that depends on basin temperature. The limit is 150 mg/L up to 10 °C, 180 mg/L from 32.222 °C
 * upward, and linear in between. The rounded ratio is then compared with two thresholds, which
 * tighten when CWO data reports any of three deposit histories. CanRun requires non-seawater and a
 * SiO2Inhibitor_2 level of zero or less.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using Velrirel.Numerics.SI;

using Bratero.Modeling;

using Bratero.Modeling.Species;

using Bratero.Modeling.Streams;

#pragma warning disable 0169

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
	public class SiO2ScalingUntreated : PerformanceMetric
	{
		#region Constants

		private const double THRESH_HIGH = 1.00D;
		/// <summary>
		/// These thresholds apply to the SiO2/limit ratio, not to a concentration. Without deposit
		/// history the result is green up to 1.00 and yellow up to 1.12; with history it is green
		/// up to 0.88 and yellow up to 1.00.
		/// </summary>
		private const double THRESH_VERY_HIGH = 1.12D;
        private const double THRESH_HIGH_WITH_SCALE_HISTORY = 0.88D;
        private const double THRESH_VERY_HIGH_WITH_SCALE_HISTORY = 1.00D;
		private static readonly Temperature BASIN_TEMP_LOW = new Temperature(10.00D, Temperature.Subunit.Celsius);
		private static readonly Temperature BASIN_TEMP_HIGH = new Temperature(32.222D, Temperature.Subunit.Celsius);
		private static readonly Silica SIO2_LIMIT_LOW = new Silica(150.00D, SpeciesSubunit.MilligramPerLiter);
		private const double SIO2_MEDIUM_SLOPE = 1.35D;
		private static readonly Silica SIO2_MEDIUM_INTERCEPT = new Silica(136.50D, SpeciesSubunit.MilligramPerLiter);
		private static readonly Silica SIO2_LIMIT_HIGH = new Silica(180.00D, SpeciesSubunit.MilligramPerLiter);		
        #endregion

		#region Properties

		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
		{
			{UnitSystem.US,   new Dictionary<Type, string>() { {typeof(Silica), SpeciesSubunit.MilligramPerLiter.ToString()} }},
			{UnitSystem.SI, new Dictionary<Type, string>() { {typeof(Silica), SpeciesSubunit.MilligramPerLiter.ToString()} }},
		};

		public override int SortOrder { get { return 9; } }
		#endregion
		#region Constructors
		public SiO2ScalingUntreated()
		{
		}
		#endregion
		#region Methods

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, System.Collections.Generic.List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			this.ValidateInputs(towerWater, products, cwoData);
			
			PerformanceMetricResult metric = new PerformanceMetricResult(MetricCategory.Scale, Names.SiO2ScaleUntreated, MetricModelID.SiO2ScalingUntreated, double.NaN);
			Temperature temp = cwoData.BasinTemperature;
			Silica limit;

			// Calculate SiO2 Limit
			if (temp <= BASIN_TEMP_LOW)	// Fixed between 0 and 10 C
			{
				limit = SIO2_LIMIT_LOW;
			}
			else if (temp < BASIN_TEMP_HIGH)	// Linear between 10 and 32 C
			{
				// 1.35 × T + 136.5 meets both fixed limits at the boundaries, so the limit is
				// continuous: 10 °C gives 150 and 32.222 °C gives about 180. At 20 °C it is 27 +
				// 136.5 = 163.5 mg/L.
				limit = new Silica(SIO2_MEDIUM_SLOPE * temp[Temperature.Subunit.Celsius], SpeciesSubunit.MilligramPerLiter) + SIO2_MEDIUM_INTERCEPT;
			}
			else	// Fixed above 32 C
			{
				limit = SIO2_LIMIT_HIGH;
			}
			// The ratio itself is rounded, not the concentration; at 20 °C a silica level of 163.5
			// mg/L gives 1.00.
			double roundedSio2 = RoundConcentration(towerWater.Conventional.SiO2[SpeciesSubunit.MilligramPerLiter] / limit[SpeciesSubunit.MilligramPerLiter]);
			double resultValue = roundedSio2;
			metric.ResultValue = resultValue;

			double thresh_high, thresh_very_high;
			// Any one of the three deposit flags switches to the tighter thresholds and starts the
			// recommendation with the scale-history text. The ratio message is then appended after
			// it.
			if (cwoData.CaCO3MineralDeposit || cwoData.CaOrPO4MineralDeposit || cwoData.SiltOrParticulates)
			{
                thresh_high = THRESH_HIGH_WITH_SCALE_HISTORY;
				thresh_very_high = THRESH_VERY_HIGH_WITH_SCALE_HISTORY;
				metric.Recommendation = Bratero.Modeling.UnitOperation.Properties.Resources.PM_SiO2Untreated_ScaleHistory;
			}
			else
			{
				thresh_high = THRESH_HIGH;
				thresh_very_high = THRESH_VERY_HIGH;
			}

            string units = DISPLAY_UNITS[preferredUnit][typeof(Silica)];
			// The message carries the silica concentration, formatted through FormatSpecies with
			// the display unit, and the rounded ratio.
			metric.Recommendation += string.Format(ci,
				Bratero.Modeling.UnitOperation.Properties.Resources.PM_SiO2Untreated_RatioMsg,
				string.Format(FormatSpecies(units, 0), towerWater.Conventional.SiO2),
				roundedSio2);

			metric.ScaledResultValue = resultValue / thresh_very_high;
						
			// Example: a ratio of 1.00 is green with no deposit history. With history it is
			// yellow, since it exceeds 0.88 and equals 1.00.
			if (resultValue <= thresh_high)
			{
				metric.ResultColor = MetricColor.Green;
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_SiO2Untreated_ValueGood;
			}
			else if (resultValue <= thresh_very_high)
			{
				metric.ResultColor = MetricColor.Yellow;
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_SiO2Untreated_ValueHigh;
			}
			else
			{
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_SiO2Untreated_ValueTooHigh;
			}
			return metric;
		}

		public override bool CanRun(Stream towerWater, System.Collections.Generic.List<ProductInfo> products, CWOData cwoData)
		{
			if (!cwoData.SeaWater && towerWater.Nonconventional.SiO2Inhibitor_2 <= SiO2Inhibitor_2.Zero)
				return true;

			return false;
		}
        #endregion
	}
}
