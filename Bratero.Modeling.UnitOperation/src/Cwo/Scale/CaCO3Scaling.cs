/*
 * Rates calcium carbonate scaling risk for a cooling tower stream by comparing its calcite
 * saturation index with an allowed threshold that depends on the inhibitors present. Solve reads
 * the saturation index and returns green early when it is below 6. Otherwise it gathers
 * site-condition warnings from CWOData and builds a threshold from the HEDP, polymer, PBTC, PSO
 * and AMP levels. It then lets certain inhibitor combinations, pyrophosphate alone, or untreated
 * water replace that threshold outright. The result is threshold divided by saturation, and that
 * ratio, the silica level and the fill type decide the color and the text. CanRun turns the metric
 * off for sea water.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
	/// <summary>
	/// Calcium Carbonate Scale
	/// </summary>
	public class CaCO3Scaling : PerformanceMetric
	{
		private static readonly PAPEMP MIN_PAPEMP = new PAPEMP(3, SpeciesSubunit.Ppm);
		private static readonly HPA MIN_HPA = new HPA(3, SpeciesSubunit.Ppm);
		private static readonly Temperature MAX_SCALE_TEMP = new Temperature(120, Temperature.Subunit.Celsius);
		private static readonly Silica MIN_SILICA = new Silica(120, SpeciesSubunit.Ppm);
		/// <summary>
		/// A calcite saturation index below this value is reported green, and no inhibitor is
		/// evaluated.
		/// </summary>
		private const double CACO3_SI_GOOD = 6;
		private const double CACO3_SI_VERY_HIGH = 200;
		private const double CA2_HEDP_KSP = 2E+6; // kind of arbitrary could be adjusted to balance between improving speed and accuracy
		private const double MIN_HEDP_FRACTION = 0.2;
		/// <summary>
		/// Starting threshold, kept when there is no HEDP or polymer; the PBTC, PSO and AMP terms
		/// can only raise it.
		/// </summary>
		private const double NO_INHIBITOR_THRESHOLD = 10;
		private const double HSP1_HIGH_SCALETEMP_THRESHOLD = 6;
		private const double HSP1_THRESHOLD = 10;
		private const double LOW_HSP1_THRESHOLD = 6;
		private const double NO_INHIBITOR_HSP_THRESHOLD = 6;
		private const double HEDP_AND_PAA_THRESHOLD = 190;
		private const double HEDP_ONLY_THRESHOLD = 115;
		private const double HSP2_HCP_ONLY_THRESHOLD = 80;
		private const double PAPEMP_AND_HPA_THRESHOLD = 200;
		private const double P2O7_ONLY_THRESHOLD = 40;
		private const double MIN_PBTC_THRESHOLD = 1;
		private const double MAX_PBTC_THRESHOLD = 150;
		private const double MIN_PSO_THRESHOLD = 0;
		private const double MAX_PSO_THRESHOLD = 80;
		private const double MIN_AMP_THRESHOLD = 1;
		private const double MAX_PBTC_HEDP_THRESHOLD = 250;
		private const double MAX_PBTC_AMP_THRESHOLD = 150;
		private const double MIN_HSP1_UNTREATED_PPM = 3;
		/// <summary>
		/// Weights tagHCP as polyacrylic acid equivalents, and also serves as the slope of the
		/// HEDP-fraction correction at or above 0.2.
		/// </summary>
		private const double HCP_TO_PAA_FACTOR = 0.4;
		private const double HSP2_TO_PAA_FACTOR = 0.5;
		/// <summary>
		/// Ratio bands for threshold over saturation: at or below 0.9 is red; below 1 is yellow or
		/// red depending on silica; 1 and above is green.
		/// </summary>
		private const double THRESHOLD_VERY_LOW = 0.9;
		private const double THRESHOLD_LOW = 1;

		/// <summary>
		/// Sort order used for sorting entities.
		/// </summary>
		public override int SortOrder
		{
			get { return 1; }
		}

		/// <summary>
		/// Calcium Carbonate Scale
		/// </summary>
		public CaCO3Scaling()
		{
		}

		/// <summary>
		/// Solve
		/// </summary>
		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWaterAtScaleTemp, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
			// validate inputs
			ValidateInputs(towerWaterAtScaleTemp, products, cwoData);

			PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.CaCO3Scale, MetricModelID.CaCO3Scaling, double.NaN);
			double saturation = 0;
			// With no calcite entry, saturation stays 0, which falls under the green cutoff.
			if (towerWaterAtScaleTemp.SaturationIndices.ContainsKey(ScalingSpecies.CaCO3_Calcite))
			{
				saturation = towerWaterAtScaleTemp.SaturationIndices[ScalingSpecies.CaCO3_Calcite];
			}
			if (saturation < CACO3_SI_GOOD)
			{
				result.ResultColor = MetricColor.Green;
				result.Recommendation = string.Format(new Velrirel.Core.SignificantFiguresFormatter(ci), Properties.Resources.PM_CaCO3_NoScalingProblem, ApplyThreshold(saturation));
				result.ResultValue = 1.0;
				result.ScaledResultValue = (double)result.ResultValue / 1.0;
				return result;
			}
			StringBuilder recommendation = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
			if (cwoData.HighEfficiencyFill)
			{
				recommendation.AppendFormat(ci, Properties.Resources.PM_CaCO3_HEFill);
			}
			if (cwoData.CaCO3MineralDeposit)
			{
				recommendation.AppendFormat(ci, Properties.Resources.PM_CaCO3_CaCO3History);
			}
			if (cwoData.RifledTubes)
			{
				recommendation.AppendFormat(ci, Properties.Resources.PM_CaCO3_RifledTubes);
			}
			if (cwoData.HighTempHeatFluxExchangers)
			{
				recommendation.AppendFormat(ci, Properties.Resources.PM_CaCO3_HiFluxExch);
			}
			if (cwoData.LowFlowOrShellSideExchangers)
			{
				recommendation.AppendFormat(ci, Properties.Resources.PM_CaCO3_LowFlowExch);
			}
			if (recommendation.Length > 0)
			{
				// The scale-formation header is placed in front only when at least one site
				// condition added text.
				recommendation.Insert(0, Properties.Resources.PM_CaCO3_ScaleFormation);
			}
			double threshold = NO_INHIBITOR_THRESHOLD;
			double hedpPaaThreshold = 0;
			// Polymer equivalents in ppm. For example, PAA 2, HSP2 2 and tagHCP 5 with the rest 0
			// give 2 + 1 + 2 = 5.
			var paa = towerWaterAtScaleTemp.Nonconventional.PolyacrylicAcid[SpeciesSubunit.Ppm] + (towerWaterAtScaleTemp.Nonconventional.HSP2[SpeciesSubunit.Ppm] + towerWaterAtScaleTemp.Nonconventional.tagHSP2[SpeciesSubunit.Ppm]) * HSP2_TO_PAA_FACTOR + towerWaterAtScaleTemp.Nonconventional.tagHCP[SpeciesSubunit.Ppm] * HCP_TO_PAA_FACTOR + towerWaterAtScaleTemp.Nonconventional.PolymaleicAcid[SpeciesSubunit.Ppm] + towerWaterAtScaleTemp.Nonconventional.HPMA[SpeciesSubunit.Ppm];
			var paaCommonSpecies = new PolyacrylicAcid(paa, SpeciesSubunit.Ppm);
			if (towerWaterAtScaleTemp.Nonconventional.HEDP > HEDP.Zero || paaCommonSpecies > PolyacrylicAcid.Zero)
			{
				double ca = towerWaterAtScaleTemp.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3];
				// Caps the active HEDP so that Ca squared times HEDP stays at the constant. For
				// example, Ca 200 ppm as CaCO3 gives 2E6 / 40000 = 50 ppm. At zero calcium the cap
				// is positive infinity, so HEDP passes through unchanged.
				double maxHedpAa = CA2_HEDP_KSP / Math.Pow(ca, 2);
				double hedpAa = Math.Min(towerWaterAtScaleTemp.Nonconventional.HEDP[SpeciesSubunit.Ppm], maxHedpAa);
				// Fraction of HEDP in the combined inhibitor: 0 for polymer only and 1 for HEDP
				// only.
				double c = hedpAa / (hedpAa + paa);
				// Both curves saturate: at zero dose they give about 4.24 and 4.32, and they rise
				// toward about 91.4 and 89.6.
				hedpPaaThreshold = 4.2386 + 87.1791 * (1 - Math.Exp(-0.592 * hedpAa));
				double paaThreshold = 4.3193 + 85.2566 * (1 - Math.Exp(-0.1184 * paa));
				double correctionFactor = 0.0;
				// The correction factor rises from 1 at c = 0 to 1.3 just below 0.2, jumps to 1.32
				// at 0.2, then falls to 1.0 at c = 1.
				if (c < MIN_HEDP_FRACTION)
				{
					correctionFactor = 1 + 1.5 * c;
				}
				else
				{
					correctionFactor = 1.4 - HCP_TO_PAA_FACTOR * c;
				}
				// Example with no HEDP and 5 ppm of polymer: 4.24 + 42.40 = 46.64, times 1.0.
				double combinedThreshold = (hedpPaaThreshold + paaThreshold) * correctionFactor;
				// Caps the threshold at 190 when polymer is present, or at 115 for HEDP alone.
				if (combinedThreshold > HEDP_AND_PAA_THRESHOLD && paaCommonSpecies > PolyacrylicAcid.Zero)
				{
					threshold = HEDP_AND_PAA_THRESHOLD;
				}
				else if (combinedThreshold > HEDP_ONLY_THRESHOLD && paaCommonSpecies == PolyacrylicAcid.Zero)
				{
					threshold = HEDP_ONLY_THRESHOLD;
				}
				else
				{
					threshold = combinedThreshold;
				}
				// When the polymer equivalents come only from HSP2, tagHSP2, tagHCP or HPMA, with
				// no PAA, HEDP or polymaleic acid, the threshold is held to at most 80.
				if (paaCommonSpecies > PolyacrylicAcid.Zero && towerWaterAtScaleTemp.Nonconventional.PolyacrylicAcid == PolyacrylicAcid.Zero && towerWaterAtScaleTemp.Nonconventional.HEDP == HEDP.Zero && towerWaterAtScaleTemp.Nonconventional.PolymaleicAcid == PolymaleicAcid.Zero)
				{
					threshold = Math.Min(threshold, HSP2_HCP_ONLY_THRESHOLD);
				}
			}
			double pbtcThreshold = MIN_PBTC_THRESHOLD;
			PBTC pbtc = towerWaterAtScaleTemp.Nonconventional.PBTC;
			if (pbtc > PBTC.Zero)
			{
				// Linear in ppm. For example, 5 ppm gives -7.15 + 52.56 = 45.41. The cap of 150 is
				// reached near 15 ppm.
				pbtcThreshold = -7.15 + 10.5125 * pbtc[SpeciesSubunit.Ppm];
				pbtcThreshold = Math.Min(pbtcThreshold, MAX_PBTC_THRESHOLD);
				threshold = Math.Max(threshold, pbtcThreshold);
			}
			double phosphinoThreshold = 0;
			PSO pso = towerWaterAtScaleTemp.Nonconventional.PSO;
			if (pso > PSO.Zero)
			{
				// Uses the same line as PBTC, but the cap is 80.
				phosphinoThreshold = -7.15 + 10.5125 * pso[SpeciesSubunit.Ppm];
				phosphinoThreshold = Math.Min(phosphinoThreshold, MAX_PSO_THRESHOLD);
				threshold = Math.Max(threshold, phosphinoThreshold);
			}
			double ampThreshold = MIN_AMP_THRESHOLD;
			AMP amp = towerWaterAtScaleTemp.Nonconventional.AMP;
			if (amp > AMP.Zero)
			{
				// Starts at about 3.05 at zero dose and rises toward about 98.55.
				ampThreshold = 3.0491 + 95.5017 * (1 - Math.Exp(-0.5002 * amp[SpeciesSubunit.Ppm]));
				threshold = Math.Max(threshold, ampThreshold);
			}
			// A null product list counts as having no all-organic product.
			bool hasOrgInstock = products != null && products.Any(p => p.IsAllOrganic);
			StringBuilder rec1 = new StringBuilder();
			StringBuilder rec2 = new StringBuilder();
			// Only the first matching branch runs. The PAPEMP/HPA, PBTC/HEDP, PBTC/AMP,
			// pyrophosphate-only and no-inhibitor branches replace the threshold computed above.
			// The other branches keep it and only add text.
			if (towerWaterAtScaleTemp.Nonconventional.PAPEMP > PAPEMP.Zero && towerWaterAtScaleTemp.Nonconventional.HPA > HPA.Zero && hasOrgInstock)
			{
				// Both PAPEMP and HPA must be at least 3 ppm. Otherwise a warning goes into rec1
				// and the earlier threshold stands.
				if (towerWaterAtScaleTemp.Nonconventional.PAPEMP >= MIN_PAPEMP && towerWaterAtScaleTemp.Nonconventional.HPA >= MIN_HPA)
				{
					threshold = PAPEMP_AND_HPA_THRESHOLD;
				}
				else
				{
					rec1.AppendFormat(ci, Properties.Resources.PM_CaCO3_HiPerfOrgBad);
				}
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_HiPerfOrg);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.PBTC > PBTC.Zero && towerWaterAtScaleTemp.Nonconventional.HEDP > HEDP.Zero && hasOrgInstock)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_AllOrgHEDP);
				// HEDP is above zero here, so hedpPaaThreshold was computed above. PBTC is also
				// above zero, so pbtcThreshold is the PBTC line value.
				threshold = hedpPaaThreshold + pbtcThreshold - 15;
				threshold = Math.Min(threshold, MAX_PBTC_HEDP_THRESHOLD);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.PBTC > PBTC.Zero && towerWaterAtScaleTemp.Nonconventional.AMP > AMP.Zero && hasOrgInstock)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_AllOrgAMP);
				threshold = ampThreshold + pbtcThreshold + 12;
				threshold = Math.Min(threshold, MAX_PBTC_AMP_THRESHOLD);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.HEDP > HEDP.Zero && paaCommonSpecies > PolyacrylicAcid.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibHEDPPolymer);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.HEDP > HEDP.Zero && paaCommonSpecies == PolyacrylicAcid.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibHEDP);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.PBTC > PBTC.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibPBTC);
			}
			else if (towerWaterAtScaleTemp.Nonconventional.PSO > PSO.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibPSO);
			}
			else if (paaCommonSpecies > PolyacrylicAcid.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibPolymer);
			}
			else if (towerWaterAtScaleTemp.Conventional.P2O7 > Pyrophosphate.Zero)
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_InhibPyro);
				threshold = P2O7_ONLY_THRESHOLD;
			}
			else
			{
				rec2.AppendFormat(ci, Properties.Resources.PM_CaCO3_NoInhib);
				// In untreated water, HSP1 plus tagHSP1 above 3 ppm gives 6 when the scale
				// temperature is above 120 °C and 10 otherwise. Lower levels give 6.
				if (towerWaterAtScaleTemp.Nonconventional.HSP1[SpeciesSubunit.Ppm] + towerWaterAtScaleTemp.Nonconventional.tagHSP1[SpeciesSubunit.Ppm] > MIN_HSP1_UNTREATED_PPM)
				{
					if (cwoData.ScaleTemperature > MAX_SCALE_TEMP)
					{
						threshold = HSP1_HIGH_SCALETEMP_THRESHOLD;
					}
					else
					{
						threshold = HSP1_THRESHOLD;
					}
				}
				else
				{
					threshold = LOW_HSP1_THRESHOLD;
				}
			}
			// Saturation is at least 6 here, so the division is defined. For example, a threshold
			// of 46.64 over a saturation of 50 gives about 0.93.
			double roundedSi = RoundSaturationIndex(threshold / saturation);
			result.ResultValue = roundedSi;
			StringBuilder rec3 = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
			rec3.AppendFormat(new Velrirel.Core.SignificantFiguresFormatter(ci), Properties.Resources.PM_CaCO3_SatIndex, ApplyThreshold(saturation), threshold, roundedSi);
			// The rec1 warning follows the inhibitor text.
			rec2.AppendFormat(ci, rec1.ToString());
			if (roundedSi <= THRESHOLD_VERY_LOW)
			{
				result.ResultColor = MetricColor.Red;
				result.Recommendation = rec2.ToString() + rec3.ToString() + Properties.Resources.PM_CaCO3_ValueTooLow + recommendation.ToString() + Properties.Resources.PM_CaCO3_IncreaseDosage;
			}
			else if (roundedSi < THRESHOLD_LOW)
			{
				result.Recommendation = rec2.ToString() + rec3.ToString() + Properties.Resources.PM_CaCO3_ValueLow + recommendation.ToString() + Properties.Resources.PM_CaCO3_IncreaseDosage;
				// Silica below 120 ppm keeps the low band yellow. At or above that, the result
				// turns red and gets the silica warning.
				if (towerWaterAtScaleTemp.Conventional.SiO2 < MIN_SILICA)
				{
					result.ResultColor = MetricColor.Yellow;
				}
				else
				{
					result.ResultColor = MetricColor.Red;
					result.Recommendation += Properties.Resources.PM_CaCO3_ValueTooLowForSilica;
				}
			}
			else
			{
				result.ResultColor = MetricColor.Green;
				result.Recommendation = rec2.ToString() + rec3.ToString() + Properties.Resources.PM_CaCO3_ValueGood + recommendation.ToString();
			}
			// The high-efficiency-fill warning is added in every band when saturation exceeds 200.
			if (RoundSaturationIndex(saturation) > RoundSaturationIndex(CACO3_SI_VERY_HIGH) && cwoData.HighEfficiencyFill)
			{
				result.Recommendation += Properties.Resources.PM_CaCO3_ValueTooLowHighEffFill;
			}
			// The scaled value equals the result value.
			result.ScaledResultValue = roundedSi / 1.0;
			return result;
		}

		/// <summary>
		/// Check if this metric can be ran with the given stream and cwoData
		/// </summary>
		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
		{
			// can't run with sea water
			return !cwoData.SeaWater;
		}
	}
}
