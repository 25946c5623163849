/*
 * Scores how close tower water's chloride plus sulfate load comes to the limit its M-alkalinity
 * can carry under an HEDP-based all-organic program, after crediting zinc, orthophosphate and
 * molybdate against the anions. Solve caps alkalinity, picks a multiplier of 2 or 3 from the
 * corrosion flags and temperature, and builds the inhibitor and heat-exchanger text pieces. It
 * then computes a ratio and maps it to green, yellow or red with a recommendation assembled from
 * resource strings. CanRun gates the metric on mild steel, an all-organic product, HEDP above zero
 * and PBTC not above zero; the class holds no state beyond its static constants.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Properties;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
#region Corrosive Anion Limit -- HEDP Program
	public class CorrosiveAnionLimitHEDPProgram : PerformanceMetric
	{
		/// <summary>
		/// Alkalinity above 500 ppm as CaCO3 earns no further anion allowance, so the limit never
		/// exceeds 500 times the multiplier, the ceiling quoted in the red too-high message.
		/// </summary>
		private static readonly MAlkalinity MALK_MAX = new MAlkalinity(500, SpeciesSubunit.PpmAsCaCO3);
		private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(35, Temperature.Subunit.Celsius);

		/// <summary>
		/// Each ppm of zinc, orthophosphate or molybdate offsets 200, 40 or 15 ppm of Cl+SO4
		/// respectively, and each credit applies only when its concentration is strictly above its
		/// minimum.
		/// </summary>
		private static readonly Zinc ZN_MIN = new Zinc(0.5, SpeciesSubunit.Ppm);
		private const double ZN_ALKALINITY_CONVERSION_FACTOR = 200.0;
		private static readonly Orthophosphate PO4_MIN = new Orthophosphate(0, SpeciesSubunit.Ppm);
		private const double PO4_ALKALINITY_CONVERSION_FACTOR = 40.0;
		private static readonly Molybdate MOO4_MIN = new Molybdate(10, SpeciesSubunit.Ppm);
		private const double MOO4_ALKALINITY_CONVERSION_FACTOR = 15.0;

		private static readonly HEDP HEDP_MIN = new HEDP(0, SpeciesSubunit.Ppm);
		private static readonly PBTC PBTC_MAX = new PBTC(0, SpeciesSubunit.Ppm);

		/// <summary>
		/// Multiplier on capped alkalinity giving the allowed Cl+SO4: 2 when any corrosion or
		/// exchanger risk, or a temperature over 35 °C, is flagged, 3 otherwise.
		/// </summary>
		private const double RED_FACTOR_HIGH_CORROSION = 2.0;
		private const double RED_FACTOR_LOW_CORROSION = 3.0;
		/// <summary>
		/// The green bound drops from 0.8 to 0.7 when certain exchanger flags are set.
		/// </summary>
		private const double YELLOW_LINE = 0.8;
		private const double VERY_HIGH_THRESHOLD = 1.0;
		private const double YELLOW_LINE_WITH_HEAT_EXCHANGERS = 0.7;

		/// <summary>
		/// Unit names keyed by unit system, then quantity type, passed to FormatResource and
		/// FormatSpecies to build display formats; the Dictionary indexer throws
		/// KeyNotFoundException for a unit system or type with no entry.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
		{
			{
                UnitSystem.US, new Dictionary<Type, string>
                {
                    {typeof(MAlkalinity), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.PpmAsCaCO3)},
                    {typeof(Molybdate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Orthophosphate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Zinc), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Temperature), Enum.GetName(typeof(Temperature.Subunit), Temperature.Subunit.Celsius)}
                }
            },
			{
                UnitSystem.SI, new Dictionary<Type, string>
                {
                    {typeof(MAlkalinity), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.PpmAsCaCO3)},
                    {typeof(Molybdate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Orthophosphate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Zinc), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm)},
                    {typeof(Temperature), Enum.GetName(typeof(Temperature.Subunit), Temperature.Subunit.Fahrenheit)}
                }
            }
		};

		public override int SortOrder { get { return 6; } }

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			ValidateInputs(towerWater, products, cwoData);

			// The result value starts as NaN and is overwritten once the ratio is known.
			PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion, Names.CorrosiveAnionLimitHEDPProgram, MetricModelID.CorrosiveAnionLimitHEDPProgram, Double.NaN);
			// The culture's list separator joins the inhibitor and exchanger items.
			string separator = ci.TextInfo.ListSeparator;
			string mAlkDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(MAlkalinity)];

			string recommendationRes = string.Empty;
			// Any molybdate above zero selects the molybdate recommendation text, while the
			// molybdate credit further down needs more than 10 ppm.
			Molybdate MoO4 = towerWater.Conventional.MoO4;
			if (MoO4 > Molybdate.Zero)
			{
				recommendationRes = Resources.PM_CALHEDP_MoO4;
			}
			else
			{
				recommendationRes = Resources.PM_CALHEDP_AllOrganic;
			}

			// The uncapped value is kept for the messages, and the capped copy feeds the limit.
			MAlkalinity mAlkOriginal = towerWater.Calculated.MAlkalinity;
			MAlkalinity resultMAlk = towerWater.Calculated.MAlkalinity;
			if (mAlkOriginal > MALK_MAX)
			{
				resultMAlk = MALK_MAX;
			}

			bool highCorrosion = (cwoData.UnderDepositCorrosion || cwoData.Pitting);
			// Unlike the green-bound test further down, this also counts NoMildSteelHeatExchanger
			// being false as exchanger risk.
			bool hxCorrosion = (cwoData.HighTempHeatFluxExchangers || cwoData.LowFlowOrShellSideExchangers || cwoData.MainlyMildSteelExchangerTubes || !cwoData.NoMildSteelHeatExchanger);
			double redFactor = 0;
			string excessMalkRes = string.Empty;
			if (highCorrosion || hxCorrosion || cwoData.CorrosionTemperature > CORROSION_TEMP_MAX)
			{
				redFactor = RED_FACTOR_HIGH_CORROSION;
			}
			else
			{
				redFactor = RED_FACTOR_LOW_CORROSION;
				// The good-history text exists only on the multiplier-3 path and is prefixed to
				// every message except the red too-high one.
				excessMalkRes = string.Format(ci, FormatResource(Resources.PM_CALHEDP_GoodHistory, DISPLAY_UNITS[preferredUnit][typeof(Temperature)]), CORROSION_TEMP_MAX);
			}
				
			string orgInhibitors = string.Empty;
			Zinc zn = towerWater.Conventional.Zn;
			double zincAlkalinityEquivInMalk = 0;
			if (zn > ZN_MIN)
			{
				zincAlkalinityEquivInMalk = ZN_ALKALINITY_CONVERSION_FACTOR * (double)zn[SpeciesSubunit.Ppm];
				orgInhibitors += string .Format(ci, FormatResource(Resources.PM_CALHEDP_ZnConcentration, DISPLAY_UNITS[preferredUnit][typeof(Zinc)]), zn);
			}
			Orthophosphate orthophosphate = towerWater.Conventional.PO4;
			double orthoPhosphateAlkalinityEquivInMalk = 0;
			if (orthophosphate > PO4_MIN)
			{
				orthoPhosphateAlkalinityEquivInMalk = PO4_ALKALINITY_CONVERSION_FACTOR * (double)orthophosphate[SpeciesSubunit.Ppm];
				if (!string.IsNullOrEmpty(orgInhibitors))
				{
					orgInhibitors += separator;
				}
				orgInhibitors += string.Format(ci, FormatResource(Resources.PM_CALHEDP_OPO4Concentration, DISPLAY_UNITS[preferredUnit][typeof(Orthophosphate)]), orthophosphate);
			}
			double molybAlkalinityEquivInMalk = 0;
			if (MoO4 > MOO4_MIN)
			{
				molybAlkalinityEquivInMalk = MOO4_ALKALINITY_CONVERSION_FACTOR * (double)MoO4[SpeciesSubunit.Ppm];
				if (!string.IsNullOrEmpty(orgInhibitors))
				{
					orgInhibitors += separator;
				}
				orgInhibitors += string.Format(ci, FormatResource(Resources.PM_CALHEDP_MoO4Concentration, DISPLAY_UNITS[preferredUnit][typeof(Molybdate)]), MoO4);
			}

			string corrosionInhibitors = string.Empty;
			if (!string.IsNullOrEmpty(orgInhibitors))
			{
				corrosionInhibitors = string.Format(ci, Resources.PM_CALHEDP_CorrosionInhibitors, orgInhibitors);
			}

			double res = 0;
			// Example: capped alkalinity 300 and multiplier 3 give a limit of 900; Cl+SO4 of 600
			// with 1 ppm zinc (credit 200) gives 400 / 900, about 0.44, which is green.
			double clSO4 = towerWater.Conventional.Cl[SpeciesSubunit.Ppm] + towerWater.Conventional.SO4[SpeciesSubunit.Ppm];
			double clSO4Limit = redFactor * resultMAlk[SpeciesSubunit.PpmAsCaCO3];
			// At or over the limit the credits are ignored and the ratio is at least 1 before
			// rounding; below it, the credited ratio stays under 1.
			if (clSO4 >= clSO4Limit)
			{
				res = RoundConcentration(clSO4 / clSO4Limit);
			}
			else
			{
				double totalOrg = clSO4 - zincAlkalinityEquivInMalk - orthoPhosphateAlkalinityEquivInMalk - molybAlkalinityEquivInMalk;
				// Credits larger than the anion load clamp to zero rather than producing a
				// negative ratio.
				if (totalOrg < 0)
				{
					totalOrg = 0;
				}
				res = RoundConcentration(totalOrg / clSO4Limit);
			}

			string hxMessage = string.Empty;
			double yellowLine = YELLOW_LINE;
			// Each set flag adds an item. The first item gets an empty string as its format
			// argument, and later items get the separator.
			if (cwoData.MainlyMildSteelExchangerTubes || cwoData.HighTempHeatFluxExchangers || cwoData.LowFlowOrShellSideExchangers)
			{
				yellowLine = YELLOW_LINE_WITH_HEAT_EXCHANGERS;
				bool needSep = false;
				string hxPoints = string.Empty;
				if (cwoData.LowFlowOrShellSideExchangers)
				{
					hxPoints += string.Format(ci, Resources.PM_CALHEDP_LowFlowHX, string.Empty);
					needSep = true;
				}
				if (cwoData.HighTempHeatFluxExchangers)
				{
					hxPoints += string.Format(ci, Resources.PM_CALHEDP_HiTempHeatFlux, needSep ? separator : string.Empty);
					needSep = true;
				}
				if (cwoData.MainlyMildSteelExchangerTubes)
				{
					hxPoints += string.Format(ci, Resources.PM_CALHEDP_MainlyCSHX, needSep ? separator : string.Empty);
					needSep = true;
				}
				hxMessage = string.Format(ci, Resources.PM_CALHEDP_HXCorrosion, hxPoints);
			}

			double finalRes = res;
			result.ResultValue = finalRes;
			// A result at or below yellowLine (0.8 or 0.7) is green, up to 1.0 is yellow, and above
			// 1.0 is red.
			double greenLimit = yellowLine;
			double yellowLimit = VERY_HIGH_THRESHOLD;
			// Dividing by 1.0 leaves the scaled value equal to the ratio.
			result.ScaledResultValue = finalRes / yellowLimit;
			if (finalRes <= greenLimit)
			{
				result.ResultColor = MetricColor.Green;
				result.Recommendation = excessMalkRes;
				// Messages quote the measured Cl+SO4 and the uncapped alkalinity in the display
				// unit, plus the molybdate or all-organic text.
				result.Recommendation += string.Format(ci, Resources.PM_CALHEDP_AboveMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal), recommendationRes);
				result.Recommendation += corrosionInhibitors;
				result.Recommendation += hxMessage;
			}
			else if (finalRes <= yellowLimit)
			{
				result.ResultColor = MetricColor.Yellow;
				result.Recommendation = excessMalkRes;
				result.Recommendation += string.Format(ci, Resources.PM_CALHEDP_CloseToMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal), recommendationRes);
				result.Recommendation += Resources.PM_CALHEDP_AdjustCyclesOrProgram;
				result.Recommendation += corrosionInhibitors;
				result.Recommendation += hxMessage;
			}
			else if (clSO4 > (MALK_MAX[SpeciesSubunit.PpmAsCaCO3] * redFactor))
			{
				// Red splits on whether Cl+SO4 exceeds 500 times the multiplier (1000 or 1500
				// ppm). Past that no alkalinity can raise the capped limit enough, so only that
				// ceiling is reported.
				result.ResultColor = MetricColor.Red;
				result.Recommendation = string.Format(ci, Resources.PM_CALHEDP_TooHighClSO4, MALK_MAX[SpeciesSubunit.PpmAsCaCO3] * redFactor);
			}
			else
			{
				// Unlike green and yellow, the red below-minimum message leaves out the inhibitor
				// and exchanger text.
				result.ResultColor = MetricColor.Red;
				result.Recommendation = excessMalkRes;
				result.Recommendation += string.Format(ci, Resources.PM_CALHEDP_BelowMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal), recommendationRes);
				result.Recommendation += Resources.PM_CALHEDP_AdjustCyclesOrProgram;
			}

			return result;
		}

		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// Returns true only for mild steel with a non-null product list holding an all-organic
			// product, HEDP above zero and PBTC not above zero; every other case returns false.
			if (cwoData.HasMildSteel && products != null)
			{
				if (products.Any(p => p.IsAllOrganic) && towerWater.Nonconventional.HEDP > HEDP_MIN && towerWater.Nonconventional.PBTC <= PBTC_MAX)
				{
					return true;
				}
			}
			return false;
		}
	}
#endregion
}
