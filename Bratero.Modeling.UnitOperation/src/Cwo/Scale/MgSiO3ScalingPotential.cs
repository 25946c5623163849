/*
 * Rates magnesium silicate scaling risk in tower water by comparing measured silica with an
 * allowed maximum. Solve derives that maximum from pH, scale temperature in Celsius and magnesium
 * in mg/L, caps it at 300, divides SiO2 by it, rounds the ratio and bands it into green, yellow or
 * red. The band message receives the measured SiO2 and the derived maximum, with unit labels
 * looked up for the preferred unit system. CanRun only excludes sea water.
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
	/// <summary>
	/// Rates magnesium silicate scaling as SiO2 over a maximum silica derived from pH, scale
	/// temperature and magnesium.
	/// </summary>
	public class MgSiO3ScalingPotential : PerformanceMetric
	{
		private static readonly Silica SIO2_MAX = new Silica(300.00D, SpeciesSubunit.MilligramPerLiter);
		/// <summary>
		/// A ratio at or below 1 is green, above 1 up to and including 1.2 is yellow, and anything
		/// higher is red.
		/// </summary>
		private const double THRESH_HIGH = 1.00D;
		private const double THRESH_VERY_HIGH = 1.20D;

        #region Properties		

		private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
		{
			{UnitSystem.US,   new Dictionary<Type, string>() { {typeof(Silica), SpeciesSubunit.MilligramPerLiter.ToString()}, {typeof(Temperature), Temperature.Subunit.Celsius.ToString()} }},
			{UnitSystem.SI, new Dictionary<Type, string>() { {typeof(Silica), SpeciesSubunit.MilligramPerLiter.ToString()}, {typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString()} }},
		};

		public override int SortOrder { get { return 8; } }
        #endregion
        #region Constructors
		public MgSiO3ScalingPotential()
		{
		}
        #endregion
        #region Methods

		public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, System.Collections.Generic.List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
		{
	        this.ValidateInputs(towerWater, products, cwoData);
			
			PerformanceMetricResult metric = new PerformanceMetricResult(MetricCategory.Scale, Names.MgSiO3Scale, MetricModelID.MgSiO3ScalingPotential, double.NaN);

			// Both lookups use the dictionary indexer, so a preferredUnit other than US or SI
			// throws KeyNotFoundException here.
			string tempUnit = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
			string silicaUnit = DISPLAY_UNITS[preferredUnit][typeof(Silica)];

			// Read in Celsius because the formula's temperature term is centred on 25 C.
			double scaleTemp = cwoData.ScaleTemperature[Temperature.Subunit.Celsius];
			double mg = towerWater.Conventional.Mg[SpeciesSubunit.MilligramPerLiter];

			// Max SiO2 = 100 * 10^((9.5 - pH - 0.026(T - 25) - 0.85 log10(Mg/100)) / 1.1); at pH
			// 8.4, 25 C and Mg 100 this gives 100 * 10^(1.1/1.1) = 1000, then capped. Zero Mg
			// makes log10 negative infinity and the exponent infinite.
			Silica max_sio2 = new Silica(100.00D * Math.Pow(10.00D, (9.5D - towerWater.pH - 0.026D * (scaleTemp - 25D) - 0.85D * Math.Log10(mg / 100.00D)) / 1.1D), SpeciesSubunit.MilligramPerLiter);
			
			// Capped at 300 so low pH or low Mg cannot push the allowed silica without bound.
			if (max_sio2 > SIO2_MAX)
				max_sio2 = SIO2_MAX;

			// The ratio is rounded before banding. For example, SiO2 330 against the capped 300
			// gives 1.1, which is yellow, and 150 against 300 gives 0.5, which is green.
			double roundedSio2 = RoundConcentration(towerWater.Conventional.SiO2[SpeciesSubunit.MilligramPerLiter] / max_sio2[SpeciesSubunit.MilligramPerLiter]);
			metric.ResultValue = roundedSio2;
			// Scaled so that 1.0 is the yellow/red boundary at ratio 1.2.
			metric.ScaledResultValue = roundedSio2 / THRESH_VERY_HIGH;
			// The calculation temperature message comes first; the band message is appended after
			// it.
			metric.Recommendation = string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MgSiO3_CalcTemp, tempUnit),
				cwoData.ScaleTemperature);

			if (roundedSio2 <= THRESH_HIGH)
			{
				metric.ResultColor = MetricColor.Green;
				// Each band resource receives the silica unit label in two places, then the
				// measured SiO2 and the derived maximum as format arguments.
				metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MgSiO3_ValueGood, silicaUnit, silicaUnit),
					towerWater.Conventional.SiO2, max_sio2);
			}
			else if (roundedSio2 <= THRESH_VERY_HIGH)
			{
				metric.ResultColor = MetricColor.Yellow;
				metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MgSiO3_ValueHigh, silicaUnit, silicaUnit), 
					towerWater.Conventional.SiO2, max_sio2);				
			}
			else
			{
				metric.ResultColor = MetricColor.Red;
				metric.Recommendation += string.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MgSiO3_ValueTooHigh, silicaUnit, silicaUnit),
					towerWater.Conventional.SiO2, max_sio2);								
			}

			return metric;
		}

        /// <summary>
        /// The stream and product list are not consulted; only the sea water flag decides.
        /// </summary>
        public override bool CanRun(Stream towerWater, System.Collections.Generic.List<ProductInfo> products, CWOData cwoData)
        {
			if (cwoData.SeaWater)
				return false;

            return true;
        }

        #endregion
    }
}
