/*
 * Maps the JSON setup object used when a controller is initialized, holding system,
 * treatmentproducts and con_serial strings under their own lowercase names.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class ControlInit
    {
        [JsonProperty("setup")]
        public ControlSetup setup { get; set; }
    }

    public class ControlSetup
    {
        public string system { get; set; }
        public string treatmentproducts { get; set; }
        public string con_serial { get; set; }
    }
}
