/*
 * Flow arrangement of heat-exchanger streams; chiller designs default to CounterCurrent.
 */
namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
	public enum CoolingDirection
	{
		CoCurrent,
		CounterCurrent
	}
}
