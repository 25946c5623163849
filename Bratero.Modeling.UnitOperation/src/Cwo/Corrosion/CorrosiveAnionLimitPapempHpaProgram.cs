/*
 * Rates tower water's chloride plus sulfate load against its M-alkalinity for a PAPEMP/HPA
 * all-organic program, crediting zinc, orthophosphate and molybdate against the anions. Solve caps
 * alkalinity at 600 ppm as CaCO3 and builds the inhibitor and heat-exchanger text. It then
 * computes the Cl+SO4-to-alkalinity ratio and colors it against bounds scaled by a fixed factor of
 * 3. CanRun admits the metric only for mild steel with an all-organic product and both PAPEMP and
 * HPA above zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Properties;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
#region Corrosive Anion Limit -- PAPEMP/HPA Program
	public class CorrosiveAnionLimitPapempHpaProgram : PerformanceMetric
	{
		/// <summary>
		/// Capping alkalinity here means the allowed Cl+SO4 never exceeds 600 × 3 = 1800 ppm.
		/// </summary>
		private static readonly MAlkalinity MALK_MAX = new MAlkalinity(600, SpeciesSubunit.PpmAsCaCO3);

		private static readonly Zinc ZN_MIN = new Zinc(0.5, SpeciesSubunit.Ppm);
		/// <summary>
		/// Zinc above 0.5 ppm, orthophosphate above 0 and molybdate above 10 ppm offset 200, 40 and
		/// 15 ppm of Cl+SO4 per ppm respectively.
		/// </summary>
		private const double ZN_ALKALINITY_CONVERSION_FACTOR = 200.0;
		private static readonly Orthophosphate PO4_MIN = new Orthophosphate(0, SpeciesSubunit.Ppm);
		private const double PO4_ALKALINITY_CONVERSION_FACTOR = 40.0;
		private static readonly Molybdate MOO4_MIN = new Molybdate(10, SpeciesSubunit.Ppm);
		private const double MOO4_ALKALINITY_CONVERSION_FACTOR = 15.0;

		private static readonly PAPEMP PAPEMP_MIN = new PAPEMP(0, SpeciesSubunit.Ppm);
		private static readonly HPA HPA_MIN = new HPA(0, SpeciesSubunit.Ppm);

		/// <summary>
		/// The factor is fixed and scales the bounds rather than the ratio: green up to 2.4 (2.1
		/// with flagged exchangers), yellow up to 3, red above.
		/// </summary>
		private const double RED_FACTOR = 3.0;
		private const double YELLOW_LINE = 0.8;
		private const double YELLOW_LINE_WITH_HEAT_EXCHANGERS = 0.7;

		/// <summary>
		/// Unit names keyed by unit system and then quantity type; there is no temperature entry,
		/// since this metric has no temperature test.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
		{
			{ 
                UnitSystem.US, new Dictionary<Type, string>
                {
                    { typeof(MAlkalinity), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.PpmAsCaCO3) },
                    { typeof(Molybdate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                    { typeof(Orthophosphate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                    { typeof(Zinc), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                }
            },
			{
                UnitSystem.SI, new Dictionary<Type, string>
                {
                    { typeof (MAlkalinity), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.PpmAsCaCO3) },
                    { typeof(Molybdate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                    { typeof(Orthophosphate), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                    { typeof(Zinc), Enum.GetName(typeof(SpeciesSubunit), SpeciesSubunit.Ppm) },
                }
            }
		};

		public override int SortOrder { get { return 7; } }

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			ValidateInputs(towerWater, products, cwoData);

			PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion, Names.CorrosiveAnionLimitPapempHPAProgram, MetricModelID.CorrosiveAnionLimitPapempHpaProgram, Double.NaN);
			string separator = ci.TextInfo.ListSeparator;
			string mAlkDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(MAlkalinity)];

			// The uncapped value is quoted in the messages, and the capped copy is the divisor.
			MAlkalinity mAlkOriginal = towerWater.Calculated.MAlkalinity;
			MAlkalinity resultMAlk = towerWater.Calculated.MAlkalinity;
			if (mAlkOriginal > MALK_MAX)
			{
				resultMAlk = MALK_MAX;
			}

			string orgInhibitors = string.Empty;
			Zinc zn = towerWater.Conventional.Zn;
			double zincAlkalinityEquivInMalk = 0;
			if (zn > ZN_MIN)
			{
				zincAlkalinityEquivInMalk = ZN_ALKALINITY_CONVERSION_FACTOR * (double)zn[SpeciesSubunit.Ppm];
				orgInhibitors += string.Format(ci, FormatResource(Resources.PM_CALPAPEMPHPA_ZnConcentration, DISPLAY_UNITS[preferredUnit][typeof(Zinc)]), zn);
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
				orgInhibitors += string.Format(ci, FormatResource(Resources.PM_CALPAPEMPHPA_OPO4Concentration, DISPLAY_UNITS[preferredUnit][typeof(Orthophosphate)]), orthophosphate);
			}
			// Molybdate counts only above 10 ppm and, unlike the HEDP metric, selects no separate
			// recommendation text.
			Molybdate MoO4 = towerWater.Conventional.MoO4;
			double molybAlkalinityEquivInMalk = 0;
			if (MoO4 > MOO4_MIN)
			{
				molybAlkalinityEquivInMalk = MOO4_ALKALINITY_CONVERSION_FACTOR * (double)MoO4[SpeciesSubunit.Ppm];
				if (!string.IsNullOrEmpty(orgInhibitors))
				{
					orgInhibitors += separator;
				}
				orgInhibitors += string.Format(ci, FormatResource(Resources.PM_CALPAPEMPHPA_MoO4Concentration, DISPLAY_UNITS[preferredUnit][typeof(Molybdate)]), MoO4);
			}

			string corrosionInhibitors = string.Empty;
			if (!string.IsNullOrEmpty(orgInhibitors))
			{
				corrosionInhibitors = string.Format(ci, Resources.PM_CALPAPEMPHPA_CorrosionInhibitors, orgInhibitors);
			}

			double res = 0;
			double yellowLine = YELLOW_LINE;
			// The ratio is plain Cl+SO4 over capped alkalinity, not over an anion limit, so it
			// runs on a scale where 3 is the red edge.
			double clSO4 = towerWater.Conventional.Cl[SpeciesSubunit.Ppm] + towerWater.Conventional.SO4[SpeciesSubunit.Ppm];
			// At or beyond three times alkalinity the credits are ignored, so the ratio is at
			// least 3 before rounding.
			if (clSO4 >= (RED_FACTOR * resultMAlk[SpeciesSubunit.PpmAsCaCO3]))
			{
				res = RoundConcentration(clSO4 / resultMAlk[SpeciesSubunit.PpmAsCaCO3]);
			}
			else
			{
				// Example: alkalinity 200, Cl+SO4 560 and no credits give 2.8, which is yellow.
				// Adding 3 ppm orthophosphate (credit 120) gives 440 / 200 = 2.2, green without
				// flagged exchangers and yellow with them.
				double totalOrg = clSO4 - zincAlkalinityEquivInMalk - orthoPhosphateAlkalinityEquivInMalk - molybAlkalinityEquivInMalk;
				// Credits exceeding the anion load clamp to zero instead of giving a negative
				// ratio.
				if (totalOrg < 0)
				{
					totalOrg = 0;
				}
				res = RoundConcentration(totalOrg / resultMAlk[SpeciesSubunit.PpmAsCaCO3]);
			}

			string hxMessage = string.Empty;
			// Rifled tubes, high-temperature heat flux or mainly mild-steel tubes lower the green
			// bound and each add an item. The first item gets an empty format argument and later
			// items get the separator.
			if (cwoData.RifledTubes || cwoData.HighTempHeatFluxExchangers || cwoData.MainlyMildSteelExchangerTubes)
			{
				yellowLine = YELLOW_LINE_WITH_HEAT_EXCHANGERS;
				bool needSep = false;
				string hxPoints = string.Empty;
				if (cwoData.RifledTubes)
				{
					hxPoints += string.Format(ci, Resources.PM_CALPAPEMPHPA_RifledTubes, string.Empty);
					needSep = true;
				}
				if (cwoData.HighTempHeatFluxExchangers)
				{
					hxPoints += string.Format(ci, Resources.PM_CALPAPEMPHPA_HiTempHeatFlux, needSep ? separator : string.Empty);
					needSep = true;
				}
				if (cwoData.MainlyMildSteelExchangerTubes)
				{
					hxPoints += string.Format(ci, Resources.PM_CALPAPEMPHPA_MainlyCSHX, needSep ? separator : string.Empty);
					needSep = true;
				}
				hxMessage = string.Format(ci, Resources.PM_CALPAPEMPHPA_HXCorrosion, hxPoints);
			}

			// 0.8 × 3 = 2.4 normally, or 0.7 × 3 = 2.1 with flagged exchangers.
			double greenLimit = yellowLine * RED_FACTOR;
			double yellowLimit = RED_FACTOR;
			double finalRes = res;
			result.ResultValue = finalRes;
			// Dividing by 3 puts the yellow/red edge of the scaled value at 1.0.
			result.ScaledResultValue = finalRes / yellowLimit;
			if (finalRes <= greenLimit)
			{
				result.ResultColor = MetricColor.Green;
				result.Recommendation = string.Format(ci, Resources.PM_CALPAPEMPHPA_AboveMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal));
				result.Recommendation += corrosionInhibitors;
				result.Recommendation += hxMessage;
			}
			else if (finalRes <= yellowLimit)
			{
				result.ResultColor = MetricColor.Yellow;
				result.Recommendation = string.Format(ci, Resources.PM_CALPAPEMPHPA_CloseToMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal));
				result.Recommendation += Resources.PM_CALPAPEMPHPA_AdjustCyclesOrProgram;
				result.Recommendation += corrosionInhibitors;
				result.Recommendation += hxMessage;
			}
			else if (clSO4 > (MALK_MAX[SpeciesSubunit.PpmAsCaCO3] * RED_FACTOR))
			{
				// Reached when Cl+SO4 is over 1800 ppm: even capped alkalinity cannot allow that
				// much, so only the ceiling is reported.
				result.ResultColor = MetricColor.Red;
				result.Recommendation = string.Format(ci, Resources.PM_CALPAPEMPHPA_TooHighClSO4, MALK_MAX[SpeciesSubunit.PpmAsCaCO3] * RED_FACTOR);
			}
			else
			{
				// Here the red below-minimum text still carries the inhibitor and exchanger parts.
				result.ResultColor = MetricColor.Red;
				result.Recommendation = string.Format(ci, Resources.PM_CALPAPEMPHPA_BelowMin, clSO4, string.Format(FormatSpecies(mAlkDisplayUnit, 0), mAlkOriginal));
				result.Recommendation += Resources.PM_CALPAPEMPHPA_AdjustCyclesOrProgram;
				result.Recommendation += corrosionInhibitors;
				result.Recommendation += hxMessage;
			}

			return result;
		}

		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// Returns true only for mild steel with a non-null product list holding an all-organic
			// product and both PAPEMP and HPA above zero; any other case returns false.
			if (cwoData.HasMildSteel && products != null)
			{
				if (products.Any(p => p.IsAllOrganic) && towerWater.Nonconventional.PAPEMP > PAPEMP_MIN && towerWater.Nonconventional.HPA > HPA_MIN)
				{
					return true;
				}
			}
			return false;
		}
	}
#endregion
}
