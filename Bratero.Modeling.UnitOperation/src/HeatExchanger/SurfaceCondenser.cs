/*
 * Estimates a surface condenser's overall heat transfer coefficient. The duty is latent heat times
 * steam flow, the driving force is the log mean temperature difference between the steam and the
 * cooling fluid, and the area defaults to 800 ft².
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public class SurfaceCondenser
    {
		public static Area DEFAULT_SURFACE_AREA = new Area(800, Area.Subunit.square_foot);

		public static HeatTransferCoefficient UValue(Pressure steamPressure, MassRate steamFlow, Temperature fluidInTemp, Temperature fluidOutTemp)
		{
			return UValue(steamPressure, steamFlow, fluidInTemp, fluidOutTemp, DEFAULT_SURFACE_AREA);
		}

		public static HeatTransferCoefficient UValue(Pressure steamPressure, MassRate steamFlow, Temperature fluidInTemp, Temperature fluidOutTemp, Area surfaceArea)
		{
			// These two checks require steam temperature above the fluid outlet, which is above
			// the fluid inlet, so the log in LMTD has an argument above 1 and a positive result.
			if (fluidInTemp >= fluidOutTemp)
			{
				throw new ArgumentOutOfRangeException("fluidOutTemp", string.Format(ErrorStrings.HeatExchangerGreaterThanMessage, "fluidOutTemp", "fluidInTemp"));
			}

			Steam97 steam = new Steam97(steamPressure, 1.0);

			if (steam.Temperature <= fluidOutTemp)
			{
				throw new ArgumentOutOfRangeException("Steam temperature", string.Format(ErrorStrings.HeatExchangerGreaterThanMessage, "Steam temperature", "fluidOutTemp"));
			}

			Power duty = steam.LatentHeat * steamFlow;

			TemperatureInterval lmtd = LMTD(steam.Temperature, fluidInTemp, fluidOutTemp);

			return HXHelper.UValue(duty / surfaceArea, lmtd, 1.0);
		}

		public static TemperatureInterval LMTD(Temperature steamTemp, Temperature fluidInTemp, Temperature fluidOutTemp)
		{
			// For example, steam at 100 with the fluid going from 20 to 60 gives 40 / ln(80/40),
			// about 57.7; called directly with equal fluid temperatures, it gives 0/0.
			return (fluidOutTemp - fluidInTemp) / System.Math.Log((steamTemp - fluidInTemp) / (steamTemp - fluidOutTemp));
		}
	}
}
