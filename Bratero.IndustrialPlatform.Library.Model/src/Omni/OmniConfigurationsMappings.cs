/*
 * Pairs a configuration id with its measurement mappings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniConfigurationsMappings
    {
        public string ConfigId { get; set; }
        public List<OmniMeasurementMapping> Mappings { get; set; }
    }
}
