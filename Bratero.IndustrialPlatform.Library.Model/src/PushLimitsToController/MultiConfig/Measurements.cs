/*
 * Measure holds a name with hi_alarm and lo_alarm strings. Measurements is the measurements XML
 * root and wraps one MeasureSetup under the JSON key setup.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class Measure
    {
        public string name { get; set; } 
        public string hi_alarm { get; set; }
        public string lo_alarm { get; set; }
    }

    [XmlRoot("measurements")]
    public class Measurements
    {
        [JsonProperty("setup")]
        public MeasureSetup setup { get; set; }
    }
}
