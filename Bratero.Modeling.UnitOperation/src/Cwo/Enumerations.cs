/*
 * Enumerations for phosphate kinds and for metric categories and models. ActivePhosphate is a
 * flags set with Organic = 1, Ortho = 2 and Poly = 4, so kinds combine bitwise, for example Ortho
 * | Poly = 6, and None = 0 means no bit is set. MetricCategory and MetricModelID give every member
 * an explicit integer, so reordering or inserting members does not shift the numbers.
 * MetricModelID runs from 0 to 38 without gaps.
 */
using System;

namespace Bratero.Modeling.UnitOperation.Cwo
{
	[Flags]
	internal enum ActivePhosphate
	{
		None = 0,
		Ortho = 1 << 1,
		Poly = 1 << 2,
		Organic = 1 << 0
	}

	public enum MetricCategory
	{
		Corrosion = 0,
		Scale = 1,
		Microbio = 2
	}

	public enum MetricModelID
	{
		CopperCorrosionAzoleResidual = 0,
		CorrosiveAnionLimitHEDPProgram = 1,
		CorrosiveAnionLimitPapempHpaProgram = 2,
		CorrosiveAnionLimitPBTCProgram = 3,
		LocalizedCorrosionRisk = 4,
		MildSteelAnodicCorrosionMAlkConformance = 5,
		MildSteelAnodicCorrosionPO4Level = 6,
		MildSteelCorrosionpHreeguard = 7,
		MildSteelCorrosionRatePO4Program = 8,
		MildSteelNonPProgram = 9,
		NoCorrosionIssues = 10,
		SS304CorrosionChlorideLimit = 11,
		SS316CorrosionChlorideLimit = 12,
		WhiteRust = 13,
	
		AlgaeFormation = 14,
		BiocideAntagonism = 15,
		BioFouling = 16,
		SteelCasterRequiresBromineBiocide = 17,
		SulfateReducingBacteria = 18,

		AlFouling = 19,
		CaCO3Scaling = 20,
		CaCO3SeaWaterScaling = 21,
		CaF2ScaleInhibition = 22,
		CaPO4TraceIonInhibition = 23,
		CaSO4Scaling = 24,
		HEDPProgramTemperatureLimit = 25,
		HTILimit = 26,
		HTILimitAllOrganic = 27,
		IronFouling = 28,
		ManganeseFouling = 29,
		MgSiO3ScalingPotential = 30,
		PapempHPAProgramTemperatureLimit = 31,
		PBTCProgramTemperatureLimit = 32,
		SiO2ScalingTreated = 33,
		SiO2ScalingUntreated = 34,
		YellowMetalCorrosion = 35,
		GeneralCorrosionNonP = 36,
		LocalizedCorrosionRiskNonP = 37,
		AluminumMinimumAzole = 38,
	}
}
