/*
 * Ways a mass balance can be driven; default(MassBalanceMethod) is CyclesOfConcentration.
 */
namespace Bratero.Modeling.UnitOperation
{
	public enum MassBalanceMethod
	{
		CyclesOfConcentration,
		FixedEvaporationEfficiency,
		EstimatedEvaporationEfficiency,
		FixedBlowdownRate
	}
}
