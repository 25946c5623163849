/*
 * Holds a named controller XML configuration together with an earlier copy of its content.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class ControllerConfig
    {
        public string? XmlName { get; set; }

        public string? XmlContent { get; set; }
        public string? OldXmlContent { get; set; }
    }
}
