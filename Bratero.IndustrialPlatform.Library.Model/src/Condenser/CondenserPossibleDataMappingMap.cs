/*
 * A keyed document holding the list of parameter type mappings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserPossibleDataMappingMap
    {
        public string? Id { get; set; }

        public List<CondenserPossibleDataMapping>? Configurations { get; set; }
    }
}
