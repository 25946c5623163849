/*
 * Measurement systems for models; default(UnitSystem) is SI.
 */
namespace Bratero.Modeling.UnitOperation
{
	public enum UnitSystem
	{
		SI,    // Metric
		US     // English
	}
}
