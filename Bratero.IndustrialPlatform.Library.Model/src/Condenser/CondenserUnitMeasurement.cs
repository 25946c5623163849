/*
 * Maps an incoming unit string to a sub unit and a unit class, all optional.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserUnitMeasurement
    {
        public string? IncomingUnit { get; set; }

        public string? SubUnit { get; set; }

        public string? UnitClass { get; set; }
    }
}
