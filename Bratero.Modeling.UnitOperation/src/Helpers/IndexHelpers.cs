/*
 * Computes a scaling index as pH, minus an optional temperature-scaled pH correction, minus a
 * saturation pH. The saturation pH is built from the logs of calcium and M-alkalinity plus a
 * constant K. K is a quartic in the log of ionic strength and a quadratic in °C.
 */
namespace Bratero.Modeling.UnitOperation.Helpers
{
	using System;

	using Bratero.Modeling.Species;
	using Bratero.Modeling.Streams;

	using Velrirel.Numerics.SI;

	public static class IndexHelpers
	{
		/// <summary>
		/// Temperature.Zero and double.MinValue act as markers meaning "use the stream's own
		/// temperature" and "use the stream's own ionic strength". For example, a pHCorrection of
		/// 0.01 at 35 °C lowers the index by 0.1.
		/// </summary>
		public static double CalculateStiffDavisIndex(Stream stream, Temperature alternateTemperature, double pHCorrection = 0, double alternateIonicStrenth = double.MinValue)
		{
			Temperature temp = alternateTemperature == Temperature.Zero ? stream.Temperature : alternateTemperature;

			double k = CalculateStiffDavisK(alternateIonicStrenth == double.MinValue ? stream.IonicStrength : alternateIonicStrenth, temp);

			double pHsat = CalculateStiffDavisSaturationpH(stream, k);

			double stiffDavis_Index = stream.pH - pHCorrection * (temp[Temperature.Subunit.Celsius] - 25) - pHsat;

			return stiffDavis_Index;
		}

		private static double CalculateStiffDavisSaturationpH(Stream stream, double stabilityConstant)
		{
			// Math.Log of zero gives −∞ and of a negative gives NaN, so Ca and M-alkalinity must
			// be positive for a finite saturation pH.
			double retVal = -0.4343 * Math.Log(stream.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3]) +
			5 + (-0.45 * Math.Log(stream.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) + 4.8) +
			stabilityConstant;

			return retVal;
		}

		private static double CalculateStiffDavisK(double ionicStrength, Temperature temp)
		{
			// The ionic strength must likewise be positive, or K and the index become infinite or
			// NaN.
			double mui = Math.Log(ionicStrength);
			double retVal =
			3.78342 +
			0.16781 * mui -
			0.26411 * Math.Pow(mui, 2) -
			0.1029 * Math.Pow(mui, 3) -
			0.011024 * Math.Pow(mui, 4) -
			0.01221 * temp[Temperature.Subunit.Celsius] -
			0.0001316 * Math.Pow(temp[Temperature.Subunit.Celsius], 2);

			return retVal;
		}
	}
}
