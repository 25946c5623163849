/*
 * Flags for classifying species: each solution subtype keeps the Solution bit and adds its own
 * bit, so a test for Solution matches every subtype.
 */
using System;

using Velrirel.Containers;
using Velrirel.Io;
using Velrirel.Numerics;
using Velrirel.Resources;
using Velrirel.Resources.SI;

namespace Bratero.Modeling.Species
{

	[Flags]
	public enum SpeciesType
	{

		Solution = 1,

		Solid = 2,

		Other = 4,

		Anion = Solution | 8,

		Buffer = Solution | 16,

		Cation = Solution | 32,

		Volume = Solution | 64,

		WeakAcid = Solution | 128,

		BulkLiquid = Solution | 256,

		DiluteLiquid = Solution | 512,

		Surfactant = Solution | 1024

	}

}
