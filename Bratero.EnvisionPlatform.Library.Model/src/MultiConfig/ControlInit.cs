/*
 * Binds the JSON setup object to a ControlSetup through this property.
 */
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class ControlInit
    {
        [JsonProperty("setup")]
        public ControlSetup setup { get; set; }
    }
}
