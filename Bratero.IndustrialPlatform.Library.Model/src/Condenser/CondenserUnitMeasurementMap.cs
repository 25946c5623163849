/*
 * A keyed document holding the list of unit measurement mappings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserUnitMeasurementMap
    {
        public string? Id { get; set; }

        public List<CondenserUnitMeasurement>? Configurations { get; set; }
    }
}
