/*
 * A single tag name at the leaf of the server configuration, with its own enable flag.
 */
namespace Bratero.IndustrialPlatform.Library.Model.CloudIntegration
{
    public class PIServerTag
    {
        public bool IsEnabled { get; set; }

        public string Tag { get; set; }

    }
}
