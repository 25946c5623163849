/*
 * Scores chloride plus sulfate against an allowed level: M-alkalinity, capped at 500 ppm as CaCO3,
 * times a factor of 2 or 3. The factor is 2 when aggravating corrosion flags are set, exchanger
 * issues apply, or the corrosion temperature exceeds 35 °C, and 3 otherwise. When the anion sum is
 * below that level, zinc, orthophosphate and molybdate are turned into alkalinity credits and
 * subtracted before dividing. The resulting ratio is banded against a yellow line (0.8, or 0.7
 * with certain exchangers) and 1.0 to pick the colour. The recommendation is then assembled from
 * an organic-program note, an inhibitor list and an exchanger note. CanRun requires mild steel, an
 * all-organic product and PBTC above zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
	public class CorrosiveAnionLimitPBTCProgram : PerformanceMetric
	{
		/// <summary>
		/// Caps the alkalinity used in the limit. It is also used directly in the red-branch test
		/// near the end of Solve.
		/// </summary>
		static readonly Species.MAlkalinity MALK_MAX = new Species.MAlkalinity(500.0, Species.SpeciesSubunit.PpmAsCaCO3);
		static readonly Temperature CORROSION_TEMP_MAX = new Temperature(35, Temperature.Subunit.Celsius);
		static readonly Species.Zinc ZN_MIN = new Species.Zinc(0.5, Species.SpeciesSubunit.Ppm);
		/// <summary>
		/// ppm of inhibitor times its factor gives an alkalinity-equivalent credit. For example, 1
		/// ppm Zn counts as 200, 1 ppm PO4 as 40, and 20 ppm MoO4 as 300.
		/// </summary>
		const double ZN_ALKALINITY_CONVERSION_FACTOR = 200;
		/// <summary>
		/// The minimum is zero, so any positive orthophosphate earns credit. Zinc must exceed 0.5
		/// ppm and molybdate 10 ppm.
		/// </summary>
		static readonly Species.Orthophosphate PO4_MIN = new Species.Orthophosphate(0.0, Species.SpeciesSubunit.Ppm);
		const double PO4_ALKALINITY_CONVERSION_FACTOR = 40;
		static readonly Species.Molybdate MOO4_MIN = new Species.Molybdate(10.0, Species.SpeciesSubunit.Ppm);
		const double MOO4_ALKALINITY_CONVERSION_FACTOR = 15;
		static readonly Species.PBTC PBTC_MIN = new Species.PBTC(0, Species.SpeciesSubunit.Ppm);
		/// <summary>
		/// Multiplies the capped alkalinity to give limitRed. The lower factor is used under
		/// harsher conditions and gives a smaller limit.
		/// </summary>
		const double RED_FACTOR_HIGH_CORROSION = 2;
		const double RED_FACTOR_LOW_CORROSION = 3;
		/// <summary>
		/// Ratios at or below the yellow line are green. The lower 0.7 line applies when any of
		/// three exchanger flags is set.
		/// </summary>
		const double YELLOW_LINE = 0.8;
		const double VERY_HIGH_THRESHOLD = 1.0;
		const double YELLOW_LINE_WITH_HEAT_EXCHANGERS = 0.7;

		/// <summary>
		/// Only temperature differs between unit systems. The strings are parsed back into
		/// Temperature.Subunit, so they must stay valid enum member names.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS =
			new Dictionary<UnitSystem, Dictionary<Type, string>>()
				{
					{
						UnitSystem.SI,
						new Dictionary<Type, string>()
							{
								{ typeof (Species.MAlkalinity), Species.SpeciesSubunit.PpmAsCaCO3.ToString() },
								{ typeof (Species.Molybdate), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Orthophosphate), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Zinc), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Temperature), Temperature.Subunit.Celsius.ToString() }
							}
					},
					{
						UnitSystem.US,
						new Dictionary<Type, string>()
							{
								{ typeof (Species.MAlkalinity), Species.SpeciesSubunit.PpmAsCaCO3.ToString() },
								{ typeof (Species.Molybdate), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Orthophosphate), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Zinc), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Temperature), Temperature.Subunit.Fahrenheit.ToString() }
							}
					}
				};

		public override int SortOrder
		{
			get { return 5; }
		}

		public CorrosiveAnionLimitPBTCProgram()
		{
		}

		public override PerformanceMetricResult Solve(CultureInfo ci, Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			ValidateInputs(towerWater, products, cwoData);
			var res = new PerformanceMetricResult(MetricCategory.Corrosion, Names.CorrosiveAnionLimitPBTCProgram,
				MetricModelID.CorrosiveAnionLimitPBTCProgram, Double.NaN);
			
			//format unit text (" ppm" vs " deg C")
			string formattingSeparator = ci.TextInfo.ListSeparator;
			// The culture's list separator joins the inhibitor entries and the exchanger items.
			string displayUnitT = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
			// Enum.Parse throws ArgumentException if the display string is not a
			// Temperature.Subunit member name.
			var displayUnitTSubunit = (Temperature.Subunit)System.Enum.Parse(typeof(Temperature.Subunit), displayUnitT);
			string displayUnitPO4 = DISPLAY_UNITS[preferredUnit][typeof(Species.Orthophosphate)];
			string displayUnitAlk = DISPLAY_UNITS[preferredUnit][typeof(Species.MAlkalinity)];
			string displayUnitZn = DISPLAY_UNITS[preferredUnit][typeof(Species.Zinc)];

			//determine whether need to lower chloride due to program organics or the lack thereof
			string requireAllOrganic = string.Empty;
			Species.Molybdate moo4 = towerWater.Conventional.MoO4;
			// The first match wins, in the order HEDP, AMP, molybdate, then a generic note, so
			// exactly one organic note is chosen.
			if (towerWater.Nonconventional.HEDP[Species.SpeciesSubunit.Ppm] > 0)
			{
				requireAllOrganic = Properties.Resources.PM_CALPBTC_HEDPAllOrganic;
			}
			else if (towerWater.Nonconventional.AMP[Species.SpeciesSubunit.Ppm] > 0)
			{
				requireAllOrganic = Properties.Resources.PM_CALPBTC_AMPAllOrganic;
			}
			else if (moo4 > Species.Molybdate.Zero)
			{
				requireAllOrganic = Properties.Resources.PM_CALPBTC_MoO4AllOrganic;
			}
			else
			{
				requireAllOrganic = Properties.Resources.PM_CALPBTC_AllOrganic;
			}

			//calculate appropriate Cl + SO4 values to return
			Species.MAlkalinity calculatedMAlk = towerWater.Calculated.MAlkalinity;
			Species.MAlkalinity maxMAlk = calculatedMAlk;
			// For example, a calculated alkalinity of 650 is used as 500, while 300 is used
			// unchanged.
			if (calculatedMAlk > MALK_MAX)
			{
				maxMAlk = MALK_MAX;
			}

			bool hasAgg = cwoData.UnderDepositCorrosion || cwoData.Pitting;
			// Counts as an issue even when no exchanger flag is set, as long as
			// NoMildSteelHeatExchanger is false.
			bool hasHxIssues = cwoData.HighTempHeatFluxExchangers || cwoData.LowFlowOrShellSideExchangers ||
			                   cwoData.MainlyMildSteelExchangerTubes || !cwoData.NoMildSteelHeatExchanger;
			double programAlkalinity = 0;
			string programTemperatureRedComment = string.Empty;
			// Temperature is compared in the display subunit after rounding. The good-history
			// comment is produced only on the factor-3 path, so it is empty otherwise.
			if ((hasAgg || hasHxIssues) ||
			    (RoundConcentration(cwoData.CorrosionTemperature[displayUnitTSubunit]) > RoundConcentration(CORROSION_TEMP_MAX[displayUnitTSubunit])))
			{
				programAlkalinity = RED_FACTOR_HIGH_CORROSION;
			}
			else
			{
				programAlkalinity = RED_FACTOR_LOW_CORROSION;
				programTemperatureRedComment = string.Format(ci, FormatResource(Properties.Resources.PM_CALPBTC_GoodHistory, displayUnitT), CORROSION_TEMP_MAX);
			}

			//determine whether there are alternative corrosion inhibitors recommended
			string inhibitorLines = string.Empty;
			Species.Zinc zn = towerWater.Conventional.Zn;
			double inhibitedAlkalinity = 0;
			// Strictly greater than, so exactly 0.5 ppm zinc earns no credit and no line.
			if (zn > ZN_MIN)
			{
				inhibitedAlkalinity = ZN_ALKALINITY_CONVERSION_FACTOR * zn[Species.SpeciesSubunit.Ppm];
				inhibitorLines += string.Format(ci, FormatResource(Properties.Resources.PM_CALPBTC_ZnConcentration, displayUnitZn), zn);
			}
			Species.Orthophosphate po4 = towerWater.Conventional.PO4;
			double inhibitedAlkalinity2 = 0;
			if (po4 > PO4_MIN)
			{
				inhibitedAlkalinity2 = PO4_ALKALINITY_CONVERSION_FACTOR * po4[Species.SpeciesSubunit.Ppm];
				// The separator is inserted only between entries, never before the first one.
				if (!string.IsNullOrEmpty(inhibitorLines))
				{
					inhibitorLines += formattingSeparator;
				}
				inhibitorLines += string.Format(ci, FormatResource(Properties.Resources.PM_CALPBTC_OPO4Concentration, displayUnitPO4), po4);
			}
			double inhibitedAlkalinity3 = 0;
			if (moo4 > MOO4_MIN)
			{
				inhibitedAlkalinity3 = MOO4_ALKALINITY_CONVERSION_FACTOR * moo4[Species.SpeciesSubunit.Ppm];
				if (!string.IsNullOrEmpty(inhibitorLines))
				{
					inhibitorLines += formattingSeparator;
				}
				inhibitorLines += string.Format(ci, FormatResource(Properties.Resources.PM_CALPBTC_MoO4Concentration,  DISPLAY_UNITS[preferredUnit][typeof(Species.Molybdate)]), moo4);
			}

			string inhibitedAlkalinityLine = string.Empty;
			// The wrapper text is produced only when at least one inhibitor qualified; otherwise
			// the line stays empty.
			if (!string.IsNullOrEmpty(inhibitorLines))
			{
				inhibitedAlkalinityLine = string.Format(ci, Properties.Resources.PM_CALPBTC_CorrosionInhibitors, inhibitorLines);
			}

			//calculate ion limit
			double ionLimit = 0;
			double sum = towerWater.Conventional.Cl[Species.SpeciesSubunit.Ppm] + towerWater.Conventional.SO4[Species.SpeciesSubunit.Ppm];
			double limitRed = programAlkalinity * maxMAlk[Species.SpeciesSubunit.PpmAsCaCO3];
			// Inhibitor credits apply only below the limit. Example: alkalinity 200 with factor 3
			// gives limitRed 600; a sum of 700 gives about 1.17. A sum of 400 with 1 ppm Zn gives
			// available 200 and a ratio of about 0.33.
			if (sum >= limitRed)
			{
				ionLimit = RoundConcentration(sum / limitRed);
			}
			else
			{
				double availableAlkalinity = sum - inhibitedAlkalinity - inhibitedAlkalinity2 - inhibitedAlkalinity3;
				// Clamping means heavy inhibitor levels yield a ratio of 0 rather than a negative
				// value.
				if (availableAlkalinity < 0)
				{
					availableAlkalinity = 0;
				}
				ionLimit = RoundConcentration(availableAlkalinity/limitRed);
			}

			string hxCorrosion = string.Empty;
			double yellowLine = YELLOW_LINE;
			// Only three flags lower the yellow line; NoMildSteelHeatExchanger affects the factor
			// but not this line.
			if (cwoData.MainlyMildSteelExchangerTubes || cwoData.HighTempHeatFluxExchangers ||
			    cwoData.LowFlowOrShellSideExchangers)
			{
				yellowLine = YELLOW_LINE_WITH_HEAT_EXCHANGERS;
				//heat exchangers being present causes a recommendation, but does not cause the metric to be read in
				//anything above a 0.8 mechanically is increase cycles, or higher level chemistry to get it below 1. If app is very high, a pbtc only program, keeping within 80% of the max should be more suitable
				//the lower limit is lowered by 0.1 to account for this recommendation, not as part of core bound limits
				bool hasMetConditions = false;
				string hxRecommendation = string.Empty;
				if (cwoData.LowFlowOrShellSideExchangers)
				{
					// The first item receives an empty argument. Later items receive the list
					// separator, and hasMetConditions records whether an earlier item was written.
					hxRecommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_LowFlowHX, string.Empty);
					hasMetConditions = true;
				}
				if (cwoData.HighTempHeatFluxExchangers)
				{
					hxRecommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_HiTempHeatFlux, hasMetConditions ? formattingSeparator : string.Empty);
					hasMetConditions = true;
				}
				if (cwoData.MainlyMildSteelExchangerTubes)
				{
					hxRecommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_MainlyCSHX, hasMetConditions ? formattingSeparator : string.Empty);
					hasMetConditions = true;
				}
				hxCorrosion = string.Format(ci, Properties.Resources.PM_CALPBTC_HXCorrosion, hxRecommendation);
			}

			res.ResultValue = ionLimit;
			// VERY_HIGH_THRESHOLD is 1.0, so the scaled value equals the ratio.
			res.ScaledResultValue = ionLimit / VERY_HIGH_THRESHOLD;

			if (ionLimit <= yellowLine)
			{
				res.ResultColor = MetricColor.Green;
				// Assignment rather than appending, so each colour branch builds its text from
				// scratch.
				res.Recommendation = programTemperatureRedComment;
				res.Recommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_AboveMin,
					sum, string.Format(FormatSpecies(displayUnitAlk, 0), calculatedMAlk), requireAllOrganic);
				res.Recommendation += inhibitedAlkalinityLine;
				res.Recommendation += hxCorrosion;
			}
			else if (ionLimit <= VERY_HIGH_THRESHOLD)
			{
				res.ResultColor = MetricColor.Yellow;
				res.Recommendation = programTemperatureRedComment;
				res.Recommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_CloseToMin,
					sum, string.Format(FormatSpecies(displayUnitAlk, 0), calculatedMAlk), requireAllOrganic);
				res.Recommendation += Properties.Resources.PM_CALPBTC_AdjustCyclesOrProgram;
				res.Recommendation += inhibitedAlkalinityLine;
				res.Recommendation += hxCorrosion;
			}
			else if (sum > MALK_MAX[Species.SpeciesSubunit.PpmAsCaCO3] * programAlkalinity)
			{
				res.ResultColor = MetricColor.Red;
				res.Recommendation = string.Format(ci, Properties.Resources.PM_CALPBTC_TooHighClSO4, MALK_MAX[Species.SpeciesSubunit.PpmAsCaCO3] * programAlkalinity);
			}
			else
			{
				res.ResultColor = MetricColor.Red;
				// In the other red case the inhibitor and exchanger lines are left out.
				res.Recommendation = programTemperatureRedComment;
				res.Recommendation += string.Format(ci, Properties.Resources.PM_CALPBTC_BelowMin, sum,
						string.Format(FormatSpecies(displayUnitAlk, 0), calculatedMAlk), requireAllOrganic);
				res.Recommendation += Properties.Resources.PM_CALPBTC_AdjustCyclesOrProgram;
			}

			return res;
		}

		public override bool CanRun(Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// A null product list returns false. The PBTC test does not depend on the product, so
			// this needs PBTC above zero and at least one all-organic product.
			if (cwoData.HasMildSteel && products != null &&
				products.Any(p => p.IsAllOrganic && towerWater.Nonconventional.PBTC > PBTC_MIN))
			{
				return true;
			}
			return false;
		}

	}
}
