/*
 * A keyed document listing raw parameter names.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserRawParametersMap
    {
        public string? Id { get; set; }

        public List<string>? Configurations { get; set; }
    }
}
