/*
 * Estimates dissolved oxygen in water from either temperature or pressure. The temperature
 * overload uses a cubic in degrees Celsius, held flat at both ends, and gives mg/L. The pressure
 * overload uses three fixed steps in psi and gives ppb. CalculateOxygenSaturation picks one of the
 * two by the stream's temperature.
 */
namespace Bratero.Modeling.UnitOperation.Helpers
{
	using System;

	using Bratero.Modeling.Species;
	using Bratero.Modeling.Streams;

	using Velrirel.Numerics.SI;

	using Newtonsoft.Json;

	public static class CalculatedSpeciesHelper
	{
		public static DissolvedOxygen CalculateDO(Temperature temperature)
		{
			DissolvedOxygen retVal = DissolvedOxygen.Zero;
			var tinC = temperature[Temperature.Subunit.Celsius];

			// Below 10 °C the value is held at 11.2081 mg/L, and above 98.89 °C it is held at 0.01
			// mg/L. Between those limits, 20 °C gives 13.933 − 6.1833 + 1.5545 − 0.1753 ≈ 9.13
			// mg/L.
			if (tinC < 10)
			{
				retVal = new DissolvedOxygen(11.2081, SpeciesSubunit.MilligramPerLiter);
			}
			else if (tinC > 98.89)
			{
				retVal = new DissolvedOxygen(0.01, SpeciesSubunit.MilligramPerLiter);
			}
			else
			{
				double oxygenPPB = 13.933 - 0.309163 * tinC + 0.00388625 * Math.Pow(tinC, 2) - 0.0000219163 * Math.Pow(tinC, 3);
				retVal = new DissolvedOxygen(oxygenPPB, SpeciesSubunit.MilligramPerLiter);
			}

			return retVal;
		}

		public static DissolvedOxygen CalculateDO(Pressure pressure)
		{
			DissolvedOxygen retVal = DissolvedOxygen.Zero;
			var lbf_in2 = pressure[Pressure.Subunit.pound_per_square_inch];

			if (lbf_in2 < 3.0)
			{
				retVal = new DissolvedOxygen(20, SpeciesSubunit.Ppb);
			}
			else if (lbf_in2 >= 3.0 && lbf_in2 <= 4.5)
			{
				retVal = new DissolvedOxygen(10, SpeciesSubunit.Ppb);
			}
			else
			{
				retVal = new DissolvedOxygen(7, SpeciesSubunit.Ppb);
			}

			return retVal;
		}

		/// <summary>
		/// Used for desuperheat/desuperheated stream
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public static DissolvedOxygen CalculateOxygenSaturation(Stream stream)
		{
			// At exactly 100 °C the temperature overload is still used, and its above-98.89 branch
			// returns 0.01 mg/L. The pressure steps apply only above 100 °C, and they return ppb
			// rather than mg/L.
			if (stream.Temperature[Temperature.Subunit.Celsius] <= 100) // Use temperature
			{
				return CalculateDO(stream.Temperature);
			}
			else
			{
				return CalculateDO(stream.Pressure); // Use pressure
			}
		}
	}
}
