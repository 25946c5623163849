/*
 * Severity of model messages; the boiler's warnings use Warn.
 */
namespace Bratero.Modeling.UnitOperation
{
	public enum MessageType
	{
		Info,
		Warn,
		Error
	}
}
