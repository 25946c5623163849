/*
 * Contract for calculators that return specific volume from pressure and temperature.
 */
using Velrirel.Numerics.SI;

namespace Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions
{
	internal interface IRegion3VfPT
	{
		SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature);
	}
}
