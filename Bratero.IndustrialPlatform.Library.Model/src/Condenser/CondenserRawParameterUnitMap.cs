/*
 * A keyed document mapping each raw parameter string to a unit string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserRawParameterUnitMap
    {
        public string? Id { get; set; }

        public Dictionary<string, string>? Configurations { get; set; }
    }
}
