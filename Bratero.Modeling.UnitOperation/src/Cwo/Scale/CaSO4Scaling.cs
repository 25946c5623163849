using System;
using System.Globalization;
using Bratero.Modeling.UnitOperation.Properties;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using Velrirel.Core;
 
namespace Bratero.Modeling.UnitOperation.Cwo.Scale {
	using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
	/// <summary>
	/// Determines if a simulation is at risk of CaSO4 Scaling issues.
	/// </summary>
	public class CaSO4Scaling : PerformanceMetric {
		#region Static Vars
		// Dosages.
		private static readonly PolyacrylicAcid PAA_LOW = new PolyacrylicAcid( 2.0, SpeciesSubunit.Ppm);
		private static readonly PSO PSO_LOW = new PSO( 2.0, SpeciesSubunit.Ppm);
		private static readonly PSO PSO_HIGH = new PSO( 4.0, SpeciesSubunit.Ppm);
		private static readonly PAPEMP PAPEMP_LOW = new PAPEMP( 0.1, SpeciesSubunit.Ppm);
		private static readonly PAPEMP PAPEMP_MED = new PAPEMP( 0.5, SpeciesSubunit.Ppm);
		private static readonly PAPEMP PAPEMP_HIGH = new PAPEMP( 0.8, SpeciesSubunit.Ppm);
		private static readonly PAPEMP PAPEMP_VERY_HIGH = new PAPEMP( 1.8, SpeciesSubunit.Ppm);
		#endregion

		#region Static Const Vars
		// These values are constancs that shouldn't need to change.
		private const double CASO4_SI_MIN = 2.0;
		private const double CASO4_SI_HIGH = 2.5;
		private const double CASO4_SI_VERY_HIGH = 3.0;

		// Threasholds.
		private const double PAA_LOW_THRESHOLD = 1.5;
		private const double PSO_LOW_THRESHOLD = 1.5;
		private const double PSO_HIGH_THRESHOLD = 2.0;
		private const double PAPEMP_LOW_THRESHOLD = 1.0;
		private const double PAPEMP_MED_THRESHOLD = 1.5;
		private const double PAPEMP_HIGH_THRESHOLD = 2.0;
		private const double PAPEMP_VERY_HIGH_THRESHOLD = 2.5;
		private const double PAPEMP_ABOVE_VERY_HIGH_THRESHOLD = 3.0;
		private const double THRESHOLD_VERY_HIGH_NO_DOSE = 1.0;
		private const double THESHOLD_HIGH_FACTOR = 0.95;

		// Display units.
		private static readonly Dictionary<UnitSystem, Dictionary<System.Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<System.Type, string>>() {
			{ UnitSystem.SI, new Dictionary<System.Type, string>() {
				{ typeof( Temperature ), Temperature.Subunit.Celsius.ToString() }}},
			{ UnitSystem.US, new Dictionary<System.Type, string>() {
				{ typeof( Temperature ), Temperature.Subunit.Fahrenheit.ToString() }}}};
		#endregion

		/// <summary>
		/// See base.
		/// </summary>
		public override int SortOrder {
			get {
				return 15;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CaSO4Scaling() {
		}

		/// <summary>
		/// See base.
		/// </summary>
		public override PerformanceMetricResult Solve( CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit ) {
			this.ValidateInputs( towerWater, products, cwoData );

			PerformanceMetricResult metric = new PerformanceMetricResult( MetricCategory.Scale, Names.CaSO4Scale , MetricModelID.CaSO4Scaling, Double.NaN);

			// A missing CaSO4 entry is treated as an index of 0.
			double calSO4SaturationIndex = towerWater.SaturationIndices.ContainsKey(ScalingSpecies.CaSO4_Gypsum) ? towerWater.SaturationIndices[ScalingSpecies.CaSO4_Gypsum] : 0.0;
			double caSO4SIScaled = calSO4SaturationIndex;

			metric.ResultValue = caSO4SIScaled;
			// Return a passing result if saturation index is at most 2.0 for projects running sea water.
			if ( (RoundSaturationIndex( calSO4SaturationIndex) <= CASO4_SI_MIN) && (cwoData.SeaWater) ) {
				metric.Recommendation = String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaSO4Scale_NoProblem,
					CASO4_SI_MIN);
				metric.ResultColor = MetricColor.Green;
				metric.ScaledResultValue = caSO4SIScaled / CASO4_SI_MIN;
				return metric;
			}

			double threshold;
			// Stays 1.0 when no inhibitor is dosed. This gives a threshold of 0.95 and keeps the
			// final division nonzero.
			double maxSaturationIndex = 1.0; // This is here to prevent divide by zero errors.
			string inhibitorName = string.Empty;
			double inhibitorLevel = 0;

			// Get Inhibitors in System.
			double recommendedPAA = 0;
			double recommendedPSO = 0;
			double recommendedPAPEMP = 0;
			if (towerWater.Nonconventional.PolyacrylicAcid > PolyacrylicAcid.Zero) {
				// Any PAA dose gets a limit of at least 1.0, even a trace dose, because a lower
				// limit would never be recommended.
				if (towerWater.Nonconventional.PolyacrylicAcid >= PAA_LOW) {
					// No need to recommend more than 1.5 ppm PAA. Alternate inhibitors let us do more than this.
					recommendedPAA = PAA_LOW_THRESHOLD;
				} else {
					// No need to recommend 0 PAA.
					recommendedPAA = THRESHOLD_VERY_HIGH_NO_DOSE;
				}
			} 
			if (towerWater.Nonconventional.PSO > PSO.Zero) {
				if (towerWater.Nonconventional.PSO >= PSO_HIGH) {
					// Anything above 4 ppm of PSO can use 2.0 as the metric.
					recommendedPSO = PSO_HIGH_THRESHOLD;
				} else if (towerWater.Nonconventional.PSO >= PSO_LOW) {
					// Anything above 2 ppm of PSO can use 1.5 as the metric.
					recommendedPSO = PSO_LOW_THRESHOLD;
				} else {
					// No need to recommend 0 PSO.
					recommendedPSO = THRESHOLD_VERY_HIGH_NO_DOSE;
				}
			}
			if (towerWater.Nonconventional.PAPEMP > PAPEMP.Zero) {
				// PAPEMP bands are upper-inclusive: up to 0.1 ppm gives 1.0, up to 0.5 gives 1.5,
				// up to 0.8 gives 2.0, up to 1.8 gives 2.5, and anything higher gives 3.0.
				if (towerWater.Nonconventional.PAPEMP <= PAPEMP_LOW) {
					recommendedPAPEMP = PAPEMP_LOW_THRESHOLD;
				} else if (towerWater.Nonconventional.PAPEMP <= PAPEMP_MED) {
					recommendedPAPEMP = PAPEMP_MED_THRESHOLD;
				} else if (towerWater.Nonconventional.PAPEMP <= PAPEMP_HIGH) {
					recommendedPAPEMP = PAPEMP_HIGH_THRESHOLD;
				} else if (towerWater.Nonconventional.PAPEMP <= PAPEMP_VERY_HIGH) {
					recommendedPAPEMP = PAPEMP_VERY_HIGH_THRESHOLD;
				} else {
					recommendedPAPEMP = PAPEMP_ABOVE_VERY_HIGH_THRESHOLD;
				}
			}

			// Get Recommended Max CaSO4 SI.
			if (recommendedPAPEMP > 0 && recommendedPAPEMP >= recommendedPSO && recommendedPAPEMP >= recommendedPAA) {
				// Selecting pap emp as the determinant of max saturation index.
				maxSaturationIndex = recommendedPAPEMP;
				inhibitorName = Resources.PM_CaSO4Scale_InhibPAPEMP;
				inhibitorLevel = towerWater.Nonconventional.PAPEMP[SpeciesSubunit.Ppm];
			} else if (recommendedPSO > 0 && recommendedPSO >= recommendedPAA && recommendedPSO >= recommendedPAPEMP) {
				// Selecing pso as the determinant of max saturation index.
				maxSaturationIndex = recommendedPSO;
				inhibitorName = Resources.PM_CaSO4Scale_InhibPSO;
				inhibitorLevel = towerWater.Nonconventional.PSO[SpeciesSubunit.Ppm];
			} else if (recommendedPAA > 0) {
				// Selecting paa as the the determinant of max saturation index.
				maxSaturationIndex = recommendedPAA;
				inhibitorName = Resources.PM_CaSO4Scale_InhibPAA;
				inhibitorLevel = towerWater.Nonconventional.PolyacrylicAcid[SpeciesSubunit.Ppm];
			}

			// Green only up to 95% of the allowed SI. Example: PSO at 4 ppm allows 2.0, so green
			// ends at 1.9.
			threshold = maxSaturationIndex * THESHOLD_HIGH_FACTOR;
			if (string.IsNullOrEmpty(inhibitorName)) {
				metric.Recommendation = String.Format( ci, Resources.PM_CaSO4Scale_NoInhibitor);
			} else {
				metric.Recommendation = String.Format( ci, Resources.PM_CaSO4Scale_CaSO4Inhib, inhibitorName, inhibitorLevel );
			}

			// Throws KeyNotFoundException for any unit system other than Metric or USCustomary.
			string tempUnit = DISPLAY_UNITS[preferredUnit][typeof( Temperature)];
			// Set results and recommendations for CaSO4 SI.
			if (RoundSaturationIndex( caSO4SIScaled) <= RoundSaturationIndex( threshold)) {
				// CaSO4 SI is Good.
				metric.ResultColor = MetricColor.Green;
				metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaSO4Scale_ValueGood,
					ApplyThreshold( caSO4SIScaled),
					String.Format( FormatSpecies( tempUnit, 0), cwoData.BasinTemperature),
					threshold );
			} else if (RoundSaturationIndex( caSO4SIScaled) <= RoundSaturationIndex( maxSaturationIndex)) {
				// CaSO4 SI is High.
				metric.ResultColor = MetricColor.Yellow;
				metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaSO4Scale_ValueHigh,
					ApplyThreshold( caSO4SIScaled),
					String.Format( FormatSpecies( tempUnit, 0), cwoData.BasinTemperature ));
			} else {
				// CaSO4 SI is too high.
				// Adjust current balance and recommend 95% of current so they know how close they are to balanceing effectively. Makes result seem more realistic.
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += String.Format( new SignificantFiguresFormatter( ci),
					Resources.PM_CaSO4Scale_ValueTooHigh,
					ApplyThreshold( caSO4SIScaled),
					String.Format( FormatSpecies( tempUnit, 0), cwoData.BasinTemperature));
			}

			// If inhibitor works at this level, try and determine if system is approaching Calcium Sulfate scaling.
			if (metric.ResultColor == MetricColor.Green || metric.ResultColor == MetricColor.Yellow) {
				// Whatever the inhibitor, SI above 3.0 is forced to red and the recommendation is
				// replaced rather than appended.
				if (RoundSaturationIndex( caSO4SIScaled) > RoundSaturationIndex( CASO4_SI_VERY_HIGH)) {
					metric.ResultColor = MetricColor.Red;
					metric.Recommendation = String.Format( ci, Resources.PM_CaSO4Scale_GypsumTooHigh );
				}
			}
			// Runs after the red override, so only SI in (2.5, 3.0] moves from green to yellow.
			if (metric.ResultColor == MetricColor.Green && RoundSaturationIndex( caSO4SIScaled) > RoundSaturationIndex( CASO4_SI_HIGH)) {
				metric.ResultColor = MetricColor.Yellow;
				metric.Recommendation = String.Format( ci, Resources.PM_CaSO4Scale_GypsumNearTooHigh );
			}


			// Scale the result out to a value the user can compare against the threshold.
			metric.ScaledResultValue = caSO4SIScaled / (maxSaturationIndex);

			// Done.
			return metric;
		}

		/// <summary>
		/// See base.
		/// </summary>
		public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData) {
			return ( true && !cwoData.SeaWater );
		}
	}
}
