/*
 * Read-only description of a control loop: the product, stream and parameter it adjusts, the
 * target stream, parameter and value, and a unit conversion factor.
 */
namespace Bratero.Modeling.UnitOperation.ControlLoop
{
    public interface IControlLoop
    {
        string ControlProduct { get; }
        string ControlStreamId { get; }
        string ControlParameter { get; }
        string TargetStreamId { get; }
        string TargetParameter { get; }
        double TargetValue { get; }
        double UnitConversionFactor { get; }
    }
}
