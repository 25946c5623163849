/*
 * Declares 26 empty sealed classes, one for each letter A to Z. Each inherits the scan-and-bisect
 * density solver of R3VfPTBase unchanged. Each instance lazily creates its own Region3 evaluator
 * on its first call, plus a Region4 evaluator for pressures below the critical one. Region3A here
 * shares its simple name with the class in BackwardHS, and the namespaces keep the two apart.
 */
namespace Velrirel.Steam.IF97_Region3.BackwardPT.SubRegions
{
	// The 26 subregions of the v(p,T) selection in Region3PT. Each solves the region 3 basic
	// equation through R3VfPTBase, so they differ only in name.
	internal sealed class Region3A : R3VfPTBase { }
	internal sealed class Region3B : R3VfPTBase { }
	internal sealed class Region3C : R3VfPTBase { }
	internal sealed class Region3D : R3VfPTBase { }
	internal sealed class Region3E : R3VfPTBase { }
	internal sealed class Region3F : R3VfPTBase { }
	internal sealed class Region3G : R3VfPTBase { }
	internal sealed class Region3H : R3VfPTBase { }
	internal sealed class Region3I : R3VfPTBase { }
	internal sealed class Region3J : R3VfPTBase { }
	internal sealed class Region3K : R3VfPTBase { }
	internal sealed class Region3L : R3VfPTBase { }
	internal sealed class Region3M : R3VfPTBase { }
	internal sealed class Region3N : R3VfPTBase { }
	internal sealed class Region3O : R3VfPTBase { }
	internal sealed class Region3P : R3VfPTBase { }
	internal sealed class Region3Q : R3VfPTBase { }
	internal sealed class Region3R : R3VfPTBase { }
	internal sealed class Region3S : R3VfPTBase { }
	internal sealed class Region3T : R3VfPTBase { }
	internal sealed class Region3U : R3VfPTBase { }
	internal sealed class Region3V : R3VfPTBase { }
	internal sealed class Region3W : R3VfPTBase { }
	internal sealed class Region3X : R3VfPTBase { }
	internal sealed class Region3Y : R3VfPTBase { }
	internal sealed class Region3Z : R3VfPTBase { }
}
