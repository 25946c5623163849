/*
 * Wraps one Config, created in the constructor, as the content type of RawConfig.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ConfigContent
    {
        public Config Config { get; set; }
        public ConfigContent()
        {
            Config = new Config();
        }
    }
}
