/*
 * Rates the combined azole residual, the sum of TT, BZT and BBT in ppm, against a red and a yellow
 * threshold that both rise with dissolved copper. The base offsets come from whether copper alloys
 * or admiralty brass are present, which ammonia band the water is in, and whether zinc is present.
 * Solve builds one PerformanceMetricResult and appends recommendation text in a fixed order. It
 * returns early as red when ammonia reaches NH3_HIGH with copper alloys present, or when rounded
 * copper exceeds CU_VERY_HIGH with mild steel. CanRun admits the same systems that trigger the two
 * opening recommendations.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
	public class CopperCorrosionAzoleResidual : PerformanceMetric
	{
		/// <summary>
		/// Shared by Solve's mild-steel recommendation and by CanRun, so changing it moves both the
		/// gate and the message together.
		/// </summary>
		static readonly Species.CuppericCopper CU_MIN = new Species.CuppericCopper(0.03, Species.SpeciesSubunit.Ppm);
		static readonly Species.Ammonia NH3_LOW = new Species.Ammonia(0.5, Species.SpeciesSubunit.Ppm);
		static readonly Species.Ammonia NH3_HIGH = new Species.Ammonia(20, Species.SpeciesSubunit.Ppm);
		static readonly Species.Zinc ZN_LOW = new Species.Zinc(0.5, Species.SpeciesSubunit.Ppm);
		/// <summary>
		/// Per-ppm copper multipliers. Red uses the smaller one, so with the offsets below red
		/// stays under yellow for any copper level.
		/// </summary>
		const double CU_RATIO_VERY_LOW = 4.5;
		const double CU_RATIO_LOW = 5;
		static readonly Species.CuppericCopper CU_HIGH = new Species.CuppericCopper(0.75, Species.SpeciesSubunit.Ppm);
		static readonly Species.CuppericCopper CU_VERY_HIGH = new Species.CuppericCopper(1.5, Species.SpeciesSubunit.Ppm);
		/// <summary>
		/// Offset pairs are red/yellow: 0.25/0.45 with zinc, 0.5/0.75 without zinc, and 2/3 in the
		/// middle ammonia band. THRESOLD_HIGH only scales the provisional value set before the
		/// thresholds are chosen.
		/// </summary>
		const double THRESOLD_VERY_LOW_WITH_ZN = 0.25;
		const double THRESOLD_LOW_WITH_ZN = 0.45;
		const double THRESOLD_VERY_LOW = 0.5;
		const double THRESOLD_LOW = 0.75;
		const double THRESOLD_HIGH = 50;
		const double THRESOLD_VERY_LOW_WITH_NH3 = 2;
		const double THRESOLD_LOW_WITH_NH3 = 3;

		/// <summary>
		/// Both systems map to ppm. A UnitSystem missing here makes the lookups in Solve throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS =
			new Dictionary<UnitSystem, Dictionary<Type, string>>()
				{
					{
						UnitSystem.SI,
						new Dictionary<Type, string>()
							{
								{ typeof (Species.CuppericCopper), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Ammonia), Species.SpeciesSubunit.Ppm.ToString() }
							}
					},
					{
						UnitSystem.US,
						new Dictionary<Type, string>()
							{
								{ typeof (Species.CuppericCopper), Species.SpeciesSubunit.Ppm.ToString() },
								{ typeof (Species.Ammonia), Species.SpeciesSubunit.Ppm.ToString() }
							}
					}
				};

		public override int SortOrder
		{
			get { return 10; }
		}

		public CopperCorrosionAzoleResidual()
		{
		}

		public override PerformanceMetricResult Solve(CultureInfo ci, Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			// Runs before any input is read, so a failure there means no partial result is built.
			ValidateInputs(towerWater, products, cwoData);
			var res = new PerformanceMetricResult(MetricCategory.Corrosion, Names.CopperCorrosionAzole,
				MetricModelID.CopperCorrosionAzoleResidual, Double.NaN);

			string displayUnitCu = DISPLAY_UNITS[preferredUnit][typeof(Species.CuppericCopper)];
			string displayUnitNH3 = DISPLAY_UNITS[preferredUnit][typeof(Species.Ammonia)];

			Species.CuppericCopper currentCu = towerWater.Conventional.Cu;
			if (cwoData.HasCopperOrOtherCopperAlloys || cwoData.HasAdmiraltyBrass)
			{
				res.Recommendation += Properties.Resources.PM_CuAzole_NeedTriazoleForCu;
			}
			if (cwoData.HasMildSteel && (currentCu > CU_MIN))
			{
				res.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_CuAzole_NeedTriazoleForSteel,  displayUnitCu), currentCu);
			}

			//run model calculations
			var tta = towerWater.Nonconventional.TT[Species.SpeciesSubunit.Ppm] + towerWater.Nonconventional.BZT[Species.SpeciesSubunit.Ppm] +
		              towerWater.Nonconventional.BBT[Species.SpeciesSubunit.Ppm];

			res.ResultValue = tta;
			res.ScaledResultValue = tta / THRESOLD_HIGH;

			//determine appropriate color cutoffs for the azole level
			double yellowThreshold, redThreshold;
			if ((cwoData.HasCopperOrOtherCopperAlloys || cwoData.HasAdmiraltyBrass))
			{
				// The ammonia bands are: at most 0.5 ppm, between 0.5 and 20 ppm, and 20 ppm or
				// more, which returns red immediately.
				if (towerWater.Conventional.NH3 <= NH3_LOW)
				{
					//with low ammonia, must reflect possibility of former ammonia excursions
					if (towerWater.Conventional.Zn >= ZN_LOW)
					{
						//zinc present so not as necessary to protect Cu
						redThreshold = THRESOLD_VERY_LOW_WITH_ZN + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_VERY_LOW;
						yellowThreshold = THRESOLD_LOW_WITH_ZN + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_LOW;
					}
					else
					{
						// For example, Cu 0.2 ppm without zinc gives red = 0.5 + 0.2×4.5 = 1.4 and
						// yellow = 0.75 + 0.2×5 = 1.75.
						redThreshold = THRESOLD_VERY_LOW + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_VERY_LOW;
						yellowThreshold = THRESOLD_LOW + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_LOW;
					}
				}
				else if (towerWater.Conventional.NH3 < NH3_HIGH)
				{
					// For example, Cu 0.2 ppm gives red = 2 + 0.9 = 2.9 and yellow = 3 + 1.0 =
					// 4.0.
					redThreshold = THRESOLD_VERY_LOW_WITH_NH3 + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_VERY_LOW;
					yellowThreshold = THRESOLD_LOW_WITH_NH3 + currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_LOW;
				}
				else
				{
					//the presence of this much ammonia is too corrosive, metric returns as red
					res.ResultColor = MetricColor.Red;
					// Returning here skips the copper checks, colour bands and ammonia note.
					// ScaledResultValue stays tta/50.
					res.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_CuAzole_NH3TooHigh, displayUnitNH3), towerWater.Conventional.NH3);
					return res;
				}
			}
			else
			{
				// Copper corrosion is no longer a concern.
				redThreshold = currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_VERY_LOW;
				// There is no base offset, so with zero copper both thresholds are 0.
				yellowThreshold = currentCu[Species.SpeciesSubunit.Ppm] * CU_RATIO_LOW;
			}

			// This is relative to yellow, so 1.0 means exactly at the yellow line. For example,
			// tta 3.5 against yellow 1.75 scales to 2.0.
			res.ScaledResultValue = tta / yellowThreshold;

			//copper too high issue
			if (cwoData.HasMildSteel)
			{
				// Both sides go through RoundConcentration, so copper that rounds to the limit is
				// not treated as above it.
				if (RoundConcentration(currentCu[Species.SpeciesSubunit.Ppm]) > RoundConcentration(CU_VERY_HIGH[Species.SpeciesSubunit.Ppm]))
				{
					// Very high copper ends the metric as red here, before the azole bands and the
					// ammonia note are applied.
					res.ResultColor = MetricColor.Red;
					res.Recommendation += string.Format(ci, Properties.Resources.PM_CuAzole_CuVeryHigh,
						string.Format(FormatSpecies(displayUnitCu, 0), currentCu), string.Format(FormatSpecies(displayUnitCu, 0), CU_VERY_HIGH));
					return res;
				}
				else if (RoundConcentration(currentCu[Species.SpeciesSubunit.Ppm]) > RoundConcentration(CU_HIGH[Species.SpeciesSubunit.Ppm]))
				{
					// High copper only adds text; the colour is still decided by the azole bands
					// below.
					res.Recommendation += string.Format(ci, Properties.Resources.PM_CuAzole_CuHigh,
						string.Format(FormatSpecies(displayUnitCu, 0), currentCu), string.Format(FormatSpecies(displayUnitCu, 0), CU_HIGH));
				}
			}
			//determine color result
			if (RoundConcentration(tta) < RoundConcentration(redThreshold))
			{
				res.ResultColor = MetricColor.Red;
				// Separates an azole level that rounds to zero from one that is merely low, and
				// gives different messages for each.
				if (RoundConcentration(tta) > 0)
				{
					res.Recommendation += string.Format(ci, Properties.Resources.PM_CuAzole_TriazoleVeryLow, tta, redThreshold);
				}
				else
				{
					res.Recommendation += Properties.Resources.PM_CuAzole_NoTriazole;
				}
			}
			else if (RoundConcentration(tta) < RoundConcentration(yellowThreshold))
			{
				res.ResultColor = MetricColor.Yellow;
				res.Recommendation += string.Format(ci, Properties.Resources.PM_CuAzole_TriazoleLow, tta, yellowThreshold);
			}
			else
			{
				// Even with enough azole, copper above CU_HIGH caps the colour at yellow. This
				// comparison is on unrounded values.
				if (currentCu > CU_HIGH)
				{
					res.ResultColor = MetricColor.Yellow;
				}
				else
				{
					res.ResultColor = MetricColor.Green;
				}
				res.Recommendation += string.Format(ci, Properties.Resources.PM_CuAzole_TriazoleHigh, tta, yellowThreshold);
			}

			//ammonia pass through worsens corrosion
			if (towerWater.Conventional.NH3 > NH3_LOW)
			{
				// Appended on every path that reaches here when ammonia is above 0.5 ppm,
				// including systems without copper alloys.
				res.Recommendation += Properties.Resources.PM_CuAzole_NH3Corrosive;
			}

			return res;
		}

		public override bool CanRun(Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// Mirrors the two recommendation triggers at the start of Solve.
			if (cwoData.HasAdmiraltyBrass || cwoData.HasCopperOrOtherCopperAlloys ||
			             (cwoData.HasMildSteel && towerWater.Conventional.Cu > CU_MIN))
			{
				return true;
			}
			return false;
		}
	}
}
