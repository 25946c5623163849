/*
 * Which stream drives a cooling-tower balance; CoolingTowerParameters sets it, or NotSet.
 */
namespace Bratero.Modeling.UnitOperation.CoolingTower
{
	internal enum CalculationMode
	{
		EvaporationStream,
		BlowdownStream,
		NotSet,
	}
}
