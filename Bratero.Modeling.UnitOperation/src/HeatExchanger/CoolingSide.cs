/*
 * Heat-exchanger side for the cooling flow: tube or shell.
 */
namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
	public enum CoolingSide
	{
		Tube,
		Shell
	}
}
