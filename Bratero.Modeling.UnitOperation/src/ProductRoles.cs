/*
 * Roles a product can take. None is -1 and no member is 0, so default(ProductRoles) matches no
 * named role.
 */
namespace Bratero.Modeling.UnitOperation
{
	public enum ProductRoles
	{
		None = -1,
		Algaecide = 1,
		Bactericide = 2,
		Biodispersant = 3,
		Bioreporter = 4,
		BromideSource = 5,
		CopperInhibitor = 6,
		CorrosionInhibitor = 7,
		Multifunctional = 8,
		OxidizingBiocide = 9,
		pHControl = 10,
		ScaleInhibitor = 11,
		BiocideSpecialty = 12,
	}
}
