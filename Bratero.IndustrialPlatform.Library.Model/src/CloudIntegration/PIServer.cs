/*
 * One named server inside a tag grouping, with an optional tag prefix, an enable flag and its
 * tags.
 */
namespace Bratero.IndustrialPlatform.Library.Model.CloudIntegration
{
    public class PIServer
    {
        public bool IsEnabled { get; set; }

        public string Name { get; set; } 

        public string? TagPrefix { get; set; }

        public List<PIServerTag> Tags { get; set; }
    }
}
