/*
 * Scores the risk of localized corrosion on mild steel from a tower-water stream. CanRun decides
 * whether the model applies. Solve reads the water species and checks each against fixed bounds. A
 * value outside its bounds either makes the run invalid, with an error message, or is clamped to
 * the bound, with a warning. An invalid run returns NaN and only the error text. Otherwise
 * CorrosionRisk evaluates a linear regression on the clamped values, the score is graded into a
 * colour and message, and any warnings are appended after that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Bratero.Modeling.Streams;
using System.Linq;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using Velrirel.Core;
using Bratero.Modeling.UnitOperation.Properties;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
	using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
	/// <summary>
	/// Works as one PerformanceMetric. Solve and CanRun each receive the same stream, product list
	/// and CWO data.
	/// </summary>
	public class LocalizedCorrosionRisk : PerformanceMetric
	{
		/// <summary>
		/// Bounds in ppm as CaCO3. Calcium below 50 invalidates the run. Calcium above 1000 is
		/// clamped to 1000 with a warning, so the regression never sees more than 1000.
		/// </summary>
		private static readonly Calcium CA_MIN = new Calcium(50, SpeciesSubunit.PpmAsCaCO3);
		private static readonly Calcium CA_MAX = new Calcium(1000, SpeciesSubunit.PpmAsCaCO3);

		// Low value of corrosion temperature is 90 F.
		private static readonly Temperature CORROSION_TEMP_MIN = new Temperature(90, Temperature.Subunit.Fahrenheit);
		/// <summary>
		/// Temperature below 90 F is raised to 90 F with a warning. Temperature above 180 F
		/// invalidates the run.
		/// </summary>
		private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(180, Temperature.Subunit.Fahrenheit);
		
		private static readonly Orthophosphate OPO4_MIN = new Orthophosphate(4, SpeciesSubunit.Ppm);
		private static readonly Orthophosphate OPO4_MAX = new Orthophosphate(20, SpeciesSubunit.Ppm);

		private static readonly TotalInorganicPhosphate PPO4_MAX = new TotalInorganicPhosphate(6, SpeciesSubunit.PpmAsPO4);

		private static readonly Zinc ZN_MAX = new Zinc(4, SpeciesSubunit.Ppm);
		/// <summary>
		/// Polyphosphate, zinc and PSO above these limits are clamped to the limit, and each clamp
		/// adds a warning.
		/// </summary>
		private readonly PSO PSO_MAX = new PSO(30, SpeciesSubunit.Ppm);

		private const double SOL_ZN_FACTOR_LOW = 0.2;
		private const double SOL_ZN_FACTOR_HIGH = 0.99;

		private const double PH_MIN = 6.5;
		private const double PH_MAX = 8.5;

		/// <summary>
		/// The excess is set to 0 without a warning when it is negative. A value above 3000
		/// invalidates the run.
		/// </summary>
		private const double CLSO4_EXCESS_MIN = 0;
		private const double CLSO4_EXCESS_MAX = 3000;

		/// <summary>
		/// CanRun lets the model run only when HEDP or AMP is below 1 ppm.
		/// </summary>
		private static readonly HEDP HEDP_MAX = new HEDP(1, SpeciesSubunit.Ppm);
		private static readonly AMP AMP_MAX = new AMP(1, SpeciesSubunit.Ppm);
		/// <summary>
		/// Molybdate above 4 ppm only adds a warning. It is not clamped and does not enter the
		/// regression.
		/// </summary>
		private static readonly Molybdate MOO4_MAX = new Molybdate(4, SpeciesSubunit.Ppm);

		/// <summary>
		/// Grading: 11.0 or less is red, above 11.0 and below 11.5 is yellow, 11.5 up to but not
		/// including 20 is green, and 20 or more is yellow again.
		/// </summary>
		private const double THRESH_LOW = 11.5;
		private const double THRESH_VERY_LOW = 11.0;
		private const double THRESH_HIGH = 20.0;

		public override int SortOrder
		{
			get
			{
				return 1;
			}
		}

		public LocalizedCorrosionRisk() { }

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			ValidateInputs(towerWater, products, cwoData);

			bool isValid = true;
			// Errors and warnings are collected separately. Only the errors are shown on an
			// invalid run, and warnings are appended only on a valid one.
			StringBuilder sbInvalid = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
			StringBuilder sbWarning = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
			
			PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion,
				Names.LocalizedCorrosionRisk, MetricModelID.LocalizedCorrosionRisk, double.NaN);

			// bind/format units
			string corrTempUnit = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
			// The display unit string is parsed back to a subunit, so temperature limits are
			// compared in the user's unit: Fahrenheit for US, Celsius for SI. Only SI and US have
			// entries, so any other UnitSystem makes these indexers throw KeyNotFoundException.
			Temperature.Subunit corrTempSubunit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), corrTempUnit);
			string caUnit = DISPLAY_UNITS[preferredUnit][typeof(Calcium)];
			string molybdateUnit = DISPLAY_UNITS[preferredUnit][typeof(Molybdate)];
			string orthoPO4Unit = DISPLAY_UNITS[preferredUnit][typeof(Orthophosphate)];
			string polyPO4Unit = DISPLAY_UNITS[preferredUnit][typeof(Polyphosphate)];
			string psoUnit = DISPLAY_UNITS[preferredUnit][typeof(PSO)];
			string znUnit = DISPLAY_UNITS[preferredUnit][typeof(Zinc)];

			Temperature corrosionTempC = cwoData.CorrosionTemperature;
			double pH = towerWater.pH;
			MAlkalinity towerWaterMAlk = towerWater.Calculated.MAlkalinity;
			Zinc Zn = towerWater.Conventional.Zn;
			PSO PSO = towerWater.Nonconventional.PSO;
			Calcium Ca = towerWater.Conventional.Ca;
			Magnesium Mg = towerWater.Conventional.Mg;
			Chloride Cl = towerWater.Conventional.Cl;
			Sulfate SO4 = towerWater.Conventional.SO4;
			// All terms are in ppm as CaCO3. Example: Cl 400 + SO4 300 − (Ca 500 + Mg 200) +
			// M-alkalinity 100 gives 100. It is computed before calcium is clamped, so it uses the
			// measured calcium.
			double ClSO4Excess = Cl[SpeciesSubunit.PpmAsCaCO3] + SO4[SpeciesSubunit.PpmAsCaCO3] - (Ca[SpeciesSubunit.PpmAsCaCO3] + Mg[SpeciesSubunit.PpmAsCaCO3]) + towerWaterMAlk[SpeciesSubunit.PpmAsCaCO3];

			// check modeling conditions
			int LCRSigFigUsed;
			// Calcium is rounded to significant figures only for the limit test. The unrounded
			// value goes into the regression when it is in range.
			double CaRounded = Velrirel.Core.SignificantFiguresExt.RoundSignificantFigures(Ca[SpeciesSubunit.PpmAsCaCO3], PerformanceMetric.CaSignificantFigures, out LCRSigFigUsed);

			if (CaRounded < CA_MIN[SpeciesSubunit.PpmAsCaCO3])
			{
				isValid = false;
				sbInvalid.AppendFormat(ci, Resources.PM_LCR_ErrorLowCa, 
					string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, caUnit, 0), Ca),
					string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, caUnit, 0), CA_MIN));
			}
			else if (CaRounded > CA_MAX[SpeciesSubunit.PpmAsCaCO3])
			{
				sbWarning.AppendFormat(ci, Resources.PM_LCR_WarnHighCa,
					string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, caUnit, 0), Ca),
					string.Format(ci, PerformanceMetric.FormatSpeciesAsSigFig(PerformanceMetric.CaSignificantFigures, caUnit, 0), CA_MAX));
				
				Ca = CA_MAX;
			}

			// Both sides pass through RoundConcentration, so a value that rounds to the limit
			// counts as within it.
			if (RoundConcentration(corrosionTempC[corrTempSubunit]) < RoundConcentration(CORROSION_TEMP_MIN[corrTempSubunit]))
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnLowCorrosionTemp, new string[] { corrTempUnit, corrTempUnit }),
					corrosionTempC, CORROSION_TEMP_MIN);
				corrosionTempC = CORROSION_TEMP_MIN;
			}
			else if (RoundConcentration(corrosionTempC[corrTempSubunit]) > RoundConcentration(CORROSION_TEMP_MAX[corrTempSubunit]))
			{
				isValid = false;
				sbInvalid.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_ErrorHighCorrosionTemp, new string[] { corrTempUnit, corrTempUnit }),
					corrosionTempC, CORROSION_TEMP_MAX);
			}

			// Orthophosphate low pass for OPO4 = 4, check high pass & provide a warning if theorovalues > 20 ppm
			Orthophosphate towerOrthoPO4 = towerWater.Conventional.PO4;
			// Orthophosphate below 4 ppm invalidates the run. Above 20 ppm it is clamped to 20
			// with a warning.
			if (RoundConcentration(towerOrthoPO4[SpeciesSubunit.Ppm]) < RoundConcentration(OPO4_MIN[SpeciesSubunit.Ppm]))
			{
				isValid = false;
				sbInvalid.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_ErrorLowPO4, new string[] { orthoPO4Unit, orthoPO4Unit }), towerOrthoPO4, OPO4_MIN);
			}
			else if (RoundConcentration(towerOrthoPO4[SpeciesSubunit.Ppm]) > RoundConcentration(OPO4_MAX[SpeciesSubunit.Ppm]))
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnHighPO4, new string[] { orthoPO4Unit, orthoPO4Unit }), towerOrthoPO4, OPO4_MAX);
				towerOrthoPO4 = OPO4_MAX;
			}

			// Warn if the value increases over 6 ppm
			TotalInorganicPhosphate towerPolyPO4 = towerWater.Calculated.PolyPO4;
			if (RoundConcentration(towerPolyPO4[SpeciesSubunit.PpmAsPO4]) > RoundConcentration(PPO4_MAX[SpeciesSubunit.PpmAsPO4]))
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnHighPPO4, new string[] { polyPO4Unit, polyPO4Unit }), towerPolyPO4, PPO4_MAX);
				towerPolyPO4 = PPO4_MAX;
			}

			// Warn if the value increases over 4 ppm
			if (RoundConcentration(Zn[SpeciesSubunit.Ppm]) > RoundConcentration(ZN_MAX[SpeciesSubunit.Ppm]))
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnHighZn, new string[] { znUnit, znUnit }), Zn, ZN_MAX);
				Zn = ZN_MAX;
			}

			// Warn if the value increases over 30 ppm
			if (RoundConcentration(PSO[SpeciesSubunit.Ppm]) > RoundConcentration(PSO_MAX[SpeciesSubunit.Ppm]))
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnHighPSO, new string[] { psoUnit, psoUnit }), PSO, PSO_MAX);
				PSO = PSO_MAX;
			}

			// pH is a special case, it needs to be rounded differently than everything else
			if (RoundpH(pH) < RoundpH(PH_MIN))
			{
				isValid = false;
				sbInvalid.AppendFormat(ci, Resources.PM_LCR_ErrorLowPH, pH, PH_MIN);
			}
			else if (RoundpH(pH) > RoundpH(PH_MAX))
			{
				sbWarning.AppendFormat(ci, Resources.PM_LCR_WarnHighPH, pH, PH_MAX);
				pH = PH_MAX;
			}

			// This lower test is unrounded. Zeroing a negative excess keeps its negative
			// coefficient from raising the score.
			if ((ClSO4Excess) < CLSO4_EXCESS_MIN)
			{
				ClSO4Excess = 0;
			}
			else if (RoundConcentration(ClSO4Excess) > RoundConcentration(CLSO4_EXCESS_MAX))
			{
				isValid = false;
				sbInvalid.AppendFormat(ci, Resources.PM_LCR_ErrorInvalidClSO4, ClSO4Excess, CLSO4_EXCESS_MAX);
			}

			// Molybdate is compared with the type's own operator, without the rounding used for
			// the other species.
			if (towerWater.Conventional.MoO4 > MOO4_MAX)
			{
				sbWarning.AppendFormat(ci, PerformanceMetric.FormatResource(Resources.PM_LCR_WarnHighMolybdate, new string[] { molybdateUnit }),
					towerWater.Conventional.MoO4);
			}

			// Any failed check discards the warnings and leaves the result as NaN.
			if (!isValid)
			{
				result.Recommendation = sbInvalid.ToString();
				result.SetInvalidResult(double.NaN);
			}
			else
			{
				// Every argument is a plain double, so the order must match the CorrosionRisk
				// parameters; a swap would still compile. Temperature is passed in Celsius
				// whatever the display unit.
				double corrosionRisk = CorrosionRisk(
					Ca[SpeciesSubunit.PpmAsCaCO3],
					corrosionTempC[Temperature.Subunit.Celsius],
					towerOrthoPO4[SpeciesSubunit.Ppm],
					Zn[SpeciesSubunit.Ppm],
					PSO[SpeciesSubunit.Ppm],
					towerPolyPO4[SpeciesSubunit.PpmAsPO4],
					ClSO4Excess,
					pH
				);

				double resultNoRounding = corrosionRisk;

				result.ResultValue = resultNoRounding;
				// Scaling by THRESH_LOW puts the green boundary at 1.0. For example, a risk of
				// 13.8 gives 1.2.
				result.ScaledResultValue = corrosionRisk / THRESH_LOW;
				if (resultNoRounding <= THRESH_VERY_LOW)
				{
					result.ResultColor = MetricColor.Red;
					result.Recommendation += Resources.PM_LCR_HighCorrosionRisk;
				}
				else if (resultNoRounding < THRESH_LOW)
				{
					result.ResultColor = MetricColor.Yellow;
					result.Recommendation += Resources.PM_LCR_ModerateCorrosionRisk;
				}
				else if (resultNoRounding < THRESH_HIGH)
				{
					result.ResultColor = MetricColor.Green;
					result.Recommendation += Resources.PM_LCR_LowCorrosionRisk;
				}
				else
				{
					result.ResultColor = MetricColor.Yellow;
					result.Recommendation += Resources.PM_LCR_TooHighCorrosionRisk;
				}

				// append any applicable warnings
				if (sbWarning.Length > 0)
				{
					// Warnings follow the grade message, then a general note that the results may
					// be inaccurate.
					result.Recommendation += sbWarning;
					result.Recommendation += Resources.PM_LCR_WarnInAccResults;
				}
			}

			return result;
		}

		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// Returns true only when mild steel is present, no product is all-organic (a null list
			// counts as none), HEDP or AMP is below 1 ppm, and HPMA is at most 0 ppm.
			if (cwoData.HasMildSteel)
			{
				if (products == null || !products.Any(p => p.IsAllOrganic))
				{
					if (towerWater.Nonconventional.HEDP < HEDP_MAX || towerWater.Nonconventional.AMP < AMP_MAX)
					{
						if (towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm] <= 0)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		private double CorrosionRisk(double Ca, double corrTempC, double towerOrthoPO4, double Zn, double PSO, double towerPolyPO4, double ClSO4Excess, double pH)
		{
			// A quadratic in the corrosion temperature in Celsius. At 40 C: −0.0093409·1600 +
			// 1.4148·40 − 4.497 ≈ 37.15. The result is then treated as Celsius and converted to
			// about 98.87 F for the regression.
			double correlation = ((-0.0093409) * Math.Pow(corrTempC, 2)) + (1.4148 * corrTempC) - 4.497;
			Temperature correlationF = new Temperature(correlation, Temperature.Subunit.Celsius);

			// The regression includes a zinc-by-pH interaction, so each ppm of zinc adds 3.8047 −
			// 0.44367·pH. That is about 0.699 at pH 7 but only about 0.034 at pH 8.5.
			return -6.22775854362686
				+ 0.000958474839862211 * Ca - 0.0203911651231676 * correlationF[Temperature.Subunit.Fahrenheit]
				+ 3.80474945264572 * Zn + 0.00930740717477981 * PSO
				+ 0.0636621485973079 * towerPolyPO4
				+ 0.0580068733855993 * towerOrthoPO4 - 0.000454366085597557 * ClSO4Excess
				+ 2.42192226675596 * pH - 0.443672039108204 * Zn * pH;
		}
		
		// key = UnitSystem, value = dictionary of key = quantity type, value = unit subunit string
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
		{
			{ 
				UnitSystem.SI, 
				new Dictionary<Type, string>()
				{
					{ typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
					{ typeof(Molybdate), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Polyphosphate), SpeciesSubunit.PpmAsPO4.ToString() },
					{ typeof(PSO), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Zinc), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Temperature), Temperature.Subunit.Celsius.ToString() }
				}
			},
			{ 
				UnitSystem.US, 
				new Dictionary<Type, string>()
				{
					{ typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
					{ typeof(Molybdate), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Polyphosphate), SpeciesSubunit.PpmAsPO4.ToString() },
					{ typeof(PSO), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Zinc), SpeciesSubunit.Ppm.ToString() },
					{ typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() }
				}
			}
		};
	}
}
