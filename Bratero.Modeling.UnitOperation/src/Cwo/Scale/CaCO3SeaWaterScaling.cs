using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.Properties;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale {
	using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
	/// <summary>
	/// PerformanceMetric class that checks calcuim carbonate scaling when running Seawater.
	/// </summary>
	public class CaCO3SeaWaterScaling : PerformanceMetric {
		#region Static Vars
		/// <summary>
		/// HEDP dosing limit, above which we recommend using PAA.
		/// </summary>
		private static readonly HEDP MAX_HEDP_DOSE = new HEDP( 3.0, SpeciesSubunit.Ppm);

		/// <summary>
		/// PAA dosing limit, above which we recommend using PAA/HEDP blend.
		/// </summary>
		private static readonly PolyacrylicAcid MAX_PAA_DOSE = new PolyacrylicAcid( 3.0, SpeciesSubunit.Ppm);

		/// <summary>
		/// Polymer/PAA dosing limit, above which we recommend using PAA/HEDP blend.
		/// </summary>
		private static readonly PolyacrylicAcidQuad MAX_PPAQUAD_DOSE = new PolyacrylicAcidQuad( 3.0, SpeciesSubunit.Ppm);
		#endregion

		#region Constants
		/// <summary>
		/// A constant representing a very low or undersaturated stiff-davis saturation index. 
		/// </summary>
		/// <remarks>
		/// This value shouldn't be used in figuring out threshold recommendations, rather this should 
		/// be used for reporting/display purposes when the saturation index is lower than the lowest number we model.
		/// </remarks>
		private const double MAX_STIFF_DAVIS_SI_UNDERSATURATED = 0.01;

		/// <summary>
		/// Maximum stiff-davis saturation index when running HEDP-only program.
		/// 95% confidence limit for model calibration data.
		/// </summary>
		private const double MAX_STIFF_DAVIS_SI_WITH_HEDP = 1.9;

		/// <summary>
		/// Maximum stiff-davis saturation index when running PAA-only program.
		/// 95% confidence limit for model calibration data.
		/// </summary>
		private const double MAX_STIFF_DAVIS_SI_WITH_PAA = 1.9;

		/// <summary>
		/// Maximum stiff-davis saturation index when running PAA-HEDP blend.
		/// 95% confidence limit for model calibration data.
		/// </summary>
		private const double MAX_STIFF_DAVIS_SI_WITH_HEDP_AND_PAA = 1.9;

		/// <summary>
		/// Maximum stiff-davis saturation index when running Polymer/PAA program.
		/// 95% confidence limit for model calibration data.
		/// </summary>
		private const double MAX_STIFF_DAVIS_SI_WITH_PAA_QUAD = 2.2;

		/// <summary>
		/// Caco3 threshold recommendation safety factor.
		/// </summary>
		private const double SAFETY_FACTOR = 1.5;

		/// <summary>
		/// Polymer/PAA inhibitor ratio.
		/// </summary>
		/// <value>
		/// Originally this was a recommendation to dose 2/3 Polymer 25%, 1/3 PAA 49.5%, this is 1:2 mass ratio. 
		/// We adjusted this to be a customer friendly 1:1.
		/// </value>
		private const double PAA_FACTOR = 1;

		/// <summary>
		/// Value representing a very low Polymer/PAA dose.
		/// </summary>
		private const double THRESHOLD_VERY_LOW = 2.0 / 3.0;

		/// <summary>
		/// Value representing a low Polymer/PAA dose.
		/// </summary>
		private const double THRESHOLD_LOW = 1;

		/// <summary>
		/// Value representing a passing result.
		/// </summary>
		private const double RESULT_GOOD = 1;

		/// <summary>
		/// Value representing a failing result.
		/// </summary>
		private const double RESULT_BAD = 0;
		#endregion

		/// <summary>
		/// See base.
		/// </summary>
		/// <remarks>
		/// Lowest Priority
		/// </remarks>
		public override int SortOrder {
			get {
				return 2;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CaCO3SeaWaterScaling() {
		}

		/// <summary>
		/// Solves calcuim carbonate scaling from the perspective of seawater.
		/// </summary>
		/// <param name="ci">User locale.</param>
		/// <param name="towerWater">Tower water.</param>
		/// <param name="products">Product list.</param>
		/// <param name="cwoData">Run parameters.</param>
		/// <param name="preferredUnit">User preferred units.</param>
		/// <returns>See base.</returns>
		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit) {
			this.ValidateInputs(towerWater, products, cwoData);

			PerformanceMetricResult metric = new PerformanceMetricResult( MetricCategory.Scale, Names.CaCO3ScaleSeawater, MetricModelID.CaCO3SeaWaterScaling, Double.NaN);

			// Calculate Stiff-Davis saturation index.
			double stiffDavisSaturationIndex = this.CalculateStiffDavisIndex( towerWater, cwoData.ScaleTemperature);

			metric.Recommendation = String.Format( new SignificantFiguresFormatter( ci),
				Resources.PM_CaCO3SeaWater_SatIndex,
				stiffDavisSaturationIndex,
				Formatter.FormatString( ci, cwoData.ScaleTemperature, preferredUnit, "Temperature"));

			// Does not need scale inhibitor to run below this level.
			if ( RoundSaturationIndex( stiffDavisSaturationIndex) <= RoundSaturationIndex( MAX_STIFF_DAVIS_SI_UNDERSATURATED)) {
				metric.ResultColor = MetricColor.Green;
				metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaCO3SeaWater_UnderSaturated,
					MAX_STIFF_DAVIS_SI_UNDERSATURATED);
				// 2.0 marks the undersaturated case, above the ratio of 1 that counts as a good
				// dose elsewhere.
				metric.ResultValue = 2.0;
				metric.ScaledResultValue = (double) metric.ResultValue / RESULT_GOOD;
				return metric;
			}

			// When running a neg chem program, they feed in 1:1 and it's the same thing as HEDP alone.
			PolyacrylicAcid paa = towerWater.Nonconventional.PolyacrylicAcid;
			// Polymaleic acid is added into the PAA dose in ppm, so a PMA program is rated as a
			// PAA program.
			if ( towerWater.Nonconventional.PolymaleicAcid > PolymaleicAcid.Zero) {
				paa = new PolyacrylicAcid( paa[SpeciesSubunit.Ppm] + towerWater.Nonconventional.PolymaleicAcid[SpeciesSubunit.Ppm], SpeciesSubunit.Ppm);
			}

			// Get cooling tower polymer dose.
			PolyacrylicAcidQuad paaQuad = towerWater.Nonconventional.PAAQuad;

			// Get cooling tower hedp dose.
			HEDP hedp = towerWater.Nonconventional.HEDP;

			// Return failing result if cannot find an inhibitor.
			double stiffDavisIndexMax = 2.0; // Some default value, because mathematical operations will fail if this is double.NaN. 
			double inhibitorDosage = 0;
			double requiredDosage = 0;
			double sdsiCeiling = 0;
			string warningMessage = String.Empty;

			// Polymer/PAA takes precedence: when it is dosed, any HEDP or PAA also present is
			// ignored.
			if ( paaQuad > PolyacrylicAcidQuad.Zero) {
				// Are running Polymer/PAA.
				metric.Recommendation += String.Format( ci,
					Resources.PM_CaCO3SeaWater_SeaWaterPolymer,
					Formatter.FormatString( ci, paaQuad, preferredUnit, "PAAQuadSeaWater"));
			
				inhibitorDosage = paaQuad[SpeciesSubunit.Ppm];
				// Overrides the default of 2.0, so Polymer/PAA gets a yellow-or-red warning above
				// an SDSI of 1.65; the other inhibitors keep 2.0.
				stiffDavisIndexMax = 1.65;
				sdsiCeiling = 1.8; //Conservative recommendation for macro polymer.
				requiredDosage = this.GetRequiredDosage( typeof( PolyacrylicAcidQuad), stiffDavisSaturationIndex);
			} else if ( paa > PolyacrylicAcid.Zero) {
				// Check case where running blend.
				if ( hedp > HEDP.Zero) {
					// Use weighted PAA Dosage.
					inhibitorDosage = paa[SpeciesSubunit.Ppm] + hedp[SpeciesSubunit.Ppm];
					metric.Recommendation += String.Format( ci,
						Resources.PM_CaCO3SeaWater_HEDP_Polymer_Blend,
						inhibitorDosage);
					// Always in (0, 1] here, because paa is above zero and so inhibitorDosage is
					// above hedp.
					double inhibRatioHEDPToBlend = hedp[SpeciesSubunit.Ppm] / inhibitorDosage;
					double paaWeighting = 0.0;
					// Only a near-even blend (HEDP share strictly between 40% and 60%) gets the
					// higher SDSI ceiling of 1.4 and the 1.1 PAA weighting.
					if ( inhibRatioHEDPToBlend > 0.4 && inhibRatioHEDPToBlend < 0.6 ) {
						sdsiCeiling = 1.4;
						paaWeighting = 1.1;
					}
					else {
						sdsiCeiling = 1.3;
						paaWeighting = 1.0;
					}
					
					double inhibRatioPAAToFinal = 1.0 - inhibRatioHEDPToBlend;
					// Blend dose is a weighted harmonic mean of the single-inhibitor doses, the
					// PAA share scaled by paaWeighting. Example: HEDP 1 ppm and PAA 1 ppm
					// give ratio 0.5, so the PAA share counts 1.1 times.
					requiredDosage = 1.0 / (inhibRatioHEDPToBlend / this.GetRequiredDosage( typeof( HEDP), stiffDavisSaturationIndex)
						+ inhibRatioPAAToFinal * paaWeighting / this.GetRequiredDosage( typeof( PolyacrylicAcid), stiffDavisSaturationIndex));
				} else {
					// Polyacrylic acid only.
					metric.Recommendation += String.Format( ci,
						Resources.PM_CaCO3SeaWater_PAA,
						Formatter.FormatString( ci, paa, preferredUnit, "PAASeaWater"));
					inhibitorDosage = paa[SpeciesSubunit.Ppm];
					sdsiCeiling = 1.3;
					requiredDosage = this.GetRequiredDosage( typeof( PolyacrylicAcid), stiffDavisSaturationIndex);
				}
			} else if ( hedp > HEDP.Zero) {
				// HEDP Only.
				metric.Recommendation += String.Format( ci,
					Resources.PM_CaCO3SeaWater_HEDP,
					Formatter.FormatString( ci, hedp, preferredUnit, "HEDPSeaWater"));
				inhibitorDosage = hedp[SpeciesSubunit.Ppm];
				sdsiCeiling = 1.3;
				requiredDosage = this.GetRequiredDosage( typeof( HEDP), stiffDavisSaturationIndex);
			} else {
				// No inhibitor found.
				metric.ResultColor = MetricColor.Red;
				metric.ResultValue = 0;
				metric.ScaledResultValue = RESULT_BAD;
				metric.Recommendation += String.Format( ci, Resources.PM_CaCO3SeaWater_NoInhibitor);
				return metric;
			}

			// Ratio of dosed to required inhibitor; 1.0 means exactly the safety-factored minimum.
			double dosageRatio = inhibitorDosage / requiredDosage;
			// Uses the two-decimal dose values, so the displayed ratio matches the displayed
			// required dose.
			double roundedDosageRatio = Math.Round( inhibitorDosage, 2, MidpointRounding.ToEven) / Math.Round( requiredDosage, 2, MidpointRounding.ToEven);
			metric.ResultValue = dosageRatio;
			metric.ScaledResultValue = dosageRatio;

			// Check for unsupported run rates.
			if ( paaQuad == PolyacrylicAcidQuad.Zero) {
				warningMessage = String.Format( ci,
					Resources.PM_CaCO3SeaWater_TrySeaWater);
			}

			// Run appropriate Severity messages.
			// Systems with prohibitively high stiff-davis index.
			if ( stiffDavisSaturationIndex  > sdsiCeiling) {
				metric.ResultValue = 0;
				metric.ScaledResultValue = RESULT_BAD;
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaCO3SeaWater_MaxSDSI,
					sdsiCeiling);
				metric.Recommendation += warningMessage;
			} else {
				// Make a recommendation on inhibitor levels, this is reliable down to 0.1 SDSI.
				metric.Recommendation += String.Format( ci,
					Resources.PM_CaCO3SeaWater_InhibitorLevel,
					requiredDosage,
					roundedDosageRatio);

				// Recommend based on inhibitor.
				if (stiffDavisSaturationIndex > stiffDavisIndexMax) {
					// It's too high for the specified inhibitor.
					if (dosageRatio > THRESHOLD_VERY_LOW ) {
						metric.ResultColor = MetricColor.Yellow;
						metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
							Resources.PM_CaCO3SeaWater_WarningSDSI,
							stiffDavisIndexMax);
					} else {
						// Further dose.
						metric.ResultColor = MetricColor.Red;
						metric.Recommendation += String.Format( ci, Resources.PM_CaCO3SeaWater_InhibitorVeryLow);
						metric.Recommendation += warningMessage;
					}
				} else if ( dosageRatio < THRESHOLD_VERY_LOW) {
					metric.ResultColor = MetricColor.Red;
					metric.Recommendation += String.Format( ci, Resources.PM_CaCO3SeaWater_InhibitorVeryLow);
					metric.Recommendation += warningMessage;
				} else if ( dosageRatio < THRESHOLD_LOW) {
					// Minimum inhibitor level.
					metric.ResultColor = MetricColor.Yellow;
					metric.Recommendation += String.Format( ci, Resources.PM_CaCO3SeaWater_InhibitorLow);
				} else {
					// Above minimum inhibitor level.
					metric.ResultColor = MetricColor.Green;
					metric.Recommendation += String.Format( ci, Resources.PM_CaCO3SeaWater_InhibitorGood);
				}
			}

			// Done.
			return metric;
		}

		/// <summary>
		/// See base.
		/// </summary>
		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData) {
			return cwoData.SeaWater;
		}

		/// <summary>
		/// Stiff-Davis ionic strength calculation.
		/// </summary>
		/// <param name="basin">Tower water.</param>
		/// <returns>Ionic strength.</returns>
		/// <remarks>
		/// From StiffDavis.java
		/// </remarks>
		private double CalcIonicStrength( Stream basin) {
			// (mg/l CaCO3) * (1 mol Bicarbonate)/(1 mol CaCO3) *(1 g HCO3/106.02 g CaCO3) / (1000 mg HCO3/1 g HCO3) = g/l HCO3.
			double hco3g_l = basin.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3] * (Bicarbonate.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) / 1e6;

			// Calculate ionic strength.
			double majorIonsGramsPerLiter = basin.Conventional.Na[SpeciesSubunit.MilligramPerLiter] / 1000
									 + basin.Conventional.Ca[SpeciesSubunit.MilligramPerLiter] / 1000
									 + basin.Conventional.Mg[SpeciesSubunit.MilligramPerLiter] / 1000
									 + basin.Conventional.Cl[SpeciesSubunit.MilligramPerLiter] / 1000
									 + basin.Conventional.K[SpeciesSubunit.MilligramPerLiter] / 1000
									 + basin.Conventional.SO4[SpeciesSubunit.MilligramPerLiter] / 1000
									 + hco3g_l;

			// Concentration correction factor from the summed g/L of the major ions; the sum must
			// stay below 1 g/L. At exactly 1 this divides by zero, and above 1 it turns negative.
			double concentrationFactor = 1 / (1 - majorIonsGramsPerLiter) * 1000;

			// I = 0.5 * sum(z^2 * molality) over the major ions. Each term is g/L divided by the
			// formula weight, times the correction factor.
			return 0.5 * (Math.Pow(
										   basin.Conventional.Na.Charge, 2)
									    *basin.Conventional.Na[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Sodium.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Conventional.K.Charge, 2)
									    *basin.Conventional.K[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Potassium.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Conventional.Ca.Charge, 2)
									    *basin.Conventional.Ca[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Calcium.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Conventional.Mg.Charge, 2)
									    *basin.Conventional.Mg[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Magnesium.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Conventional.Cl.Charge, 2)
									    *basin.Conventional.Cl[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Chloride.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Conventional.SO4.Charge, 2)
									    *basin.Conventional.SO4[SpeciesSubunit.MilligramPerLiter] / 1000
							            / Sulfate.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor

							           + Math.Pow(
										   basin.Calculated.HCO3.Charge, 2)
									    *hco3g_l
										/ Bicarbonate.FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] *concentrationFactor);
		}

		/// <summary>
		/// Stiff-Davis pKc calculation.
		/// </summary>
		/// <param name="ionicStrength">Basin ionic strength.</param>
		/// <param name="scaleTemperature">Bulk Basin Temperature.</param>
		/// <returns>Stiff-Davis pKc.</returns>
		/// <remarks>
		/// From StiffDavis.java.
		/// </remarks>
		private double CalculateStiffDavisK(double ionicStrength, Temperature scaleTemperature) {
			// Ionic strength must be positive, because Math.Log of zero or a negative number gives
			// -Infinity or NaN and that propagates into the index.
			double lnIonicStrength = Math.Log( ionicStrength);

			return 3.78342 + 0.16781 * lnIonicStrength - 0.26411 * Math.Pow( lnIonicStrength, 2)
				- 0.1029 * Math.Pow( lnIonicStrength, 3) - 0.011024 * Math.Pow( lnIonicStrength, 4)
				- 0.01221 * scaleTemperature[Temperature.Subunit.Celsius] - 0.0001316 * Math.Pow( scaleTemperature[Temperature.Subunit.Celsius], 2);
		}

		/// <summary>
		/// Stiff-Davis saturation pH calcuation.
		/// </summary>
		/// <param name="basin">Basin.</param>
		/// <param name="stabilityConstant">Based on Ionic Strength</param>
		/// <returns></returns>
		private double CalculateStiffDavisSaturationpH(Stream basin, double stabilityConstant ) {
			// Math.Log is the natural log; -0.4343 ln x equals -log10 x, giving pCa and pAlk. Zero
			// calcium or alkalinity gives an infinite pHs.
			return ( -0.4343 * Math.Log( basin.Conventional.Ca[SpeciesSubunit.MilligramPerLiter] ) + 5.0
				+ ( -0.45 * Math.Log( basin.Calculated.MAlkalinity[SpeciesSubunit.MilligramPerLiterAsCaCO3] ) + 4.8 )
				+ stabilityConstant);
		}

		/// <summary>
		/// Stiff-Davis Saturation Index calculation.
		/// </summary>
		/// <param name="basin">Cooling Tower Water.</param>
		/// <param name="scaleTemperature">Cooling Tower Bulk Temperature.</param>
		/// <returns>Stiff-Davis Saturation Index.</returns>
		private double CalculateStiffDavisIndex(Stream basin, Temperature scaleTemperature) {

			// SDSI = pH corrected to 25 C (0.0093 per degree C) minus the saturation pH.
			return basin.pH  - 0.0093 * ( scaleTemperature[Temperature.Subunit.Celsius] - 25 )
				- this.CalculateStiffDavisSaturationpH( basin, this.CalculateStiffDavisK( this.CalcIonicStrength( basin), scaleTemperature ));

		}

		/// <summary>
		/// Infers the minimum required dosage based on activeType.
		/// </summary>
		/// <param name="activeType">The metric inhibitor type to run, either HEDP or PAA or Polymer/PAA</param>
		/// <param name="stiffDavisSaturationIndex">The stiff-davis saturation index of the system. </param>
		/// <returns>Returns required dosage.</returns>
		/// <remarks>
		/// Dosages have SafetyFactor applied.
		/// </remarks>
		private double GetRequiredDosage(Type activeType, double stiffDavisSaturationIndex) {
			double DOSE_AT_ZERO = 0;			
			double DOSE_AT_ONE = 0;
			double REVERSAL_FACTOR = 0;
			double REVERSAL_EXP = 0;			
			if (activeType == typeof(HEDP)) {
				DOSE_AT_ZERO = 0.10;
				DOSE_AT_ONE = 0.04755434;
				REVERSAL_FACTOR = 0.0000040583649;
				REVERSAL_EXP = 7.9418132856;
			} else if (activeType == typeof(PolyacrylicAcid)) {
				DOSE_AT_ZERO = 0.10;
				DOSE_AT_ONE = 0.2185026361;
				REVERSAL_FACTOR = 0.0000001928962;
				REVERSAL_EXP = 9.534460809;
			} else if (activeType == typeof(PolyacrylicAcidQuad)) {
				DOSE_AT_ZERO = 0.10;
				DOSE_AT_ONE = 0.2404000740;
				REVERSAL_FACTOR = 0.000000056510037;
				REVERSAL_EXP = 8.426897016;
			} else {
				// Only HEDP, PolyacrylicAcid and PolyacrylicAcidQuad are supported; any other type
				// throws.
				throw new ArgumentException( Resources.Error_InhibitorNotSupported, "activeType" );
			}

			// Dose in ppm = (a + b*SI + c*e^(k*SI)) * 1.5. Example for HEDP at SI 1.0: (0.10 +
			// 0.0476 + 0.0114) * 1.5 ≈ 0.238 ppm. The exponential term dominates at high SI.
			return ( DOSE_AT_ZERO + DOSE_AT_ONE * stiffDavisSaturationIndex + REVERSAL_FACTOR * Math.Exp( REVERSAL_EXP * stiffDavisSaturationIndex ) ) * SAFETY_FACTOR;
		}
	}
}
