/*
 * A keyed document holding the list of unit type mappings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserPossibleUnitsMappingMap
    {
        public string? Id { get; set; }

        public List<CondenserPossibleUnitsMapping>? Configurations { get; set; }
    }
}
