/*
 * Models up to twelve named measurements, each with hi_alarm and lo_alarm values. Measurements
 * wraps a setup object under the key setup, which holds an email value and twelve fixed Measure
 * slots keyed Measure1 through Measure12. With XmlSerializer the root is named measurements, while
 * the JsonProperty names apply only to Json.NET. The limits are strings, so nothing here checks
 * that hi_alarm exceeds lo_alarm.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    [XmlRoot("measurements")]
    public class Measurements
    {
        [JsonProperty("setup")]
        public MeasureSetup setup { get; set; }
    }

    public class MeasureSetup
    {
        public string email { get; set; }

        [JsonProperty("Measure1")]        
        public Measure measure1 { get; set; }

        [JsonProperty("Measure2")]        
        public Measure measure2 { get; set; }

        [JsonProperty("Measure3")]        
        public Measure measure3 { get; set; }

        [JsonProperty("Measure4")]        
        public Measure measure4 { get; set; }

        [JsonProperty("Measure5")]        
        public Measure measure5 { get; set; }

        [JsonProperty("Measure6")]        
        public Measure measure6 { get; set; }

        [JsonProperty("Measure7")]        
        public Measure measure7 { get; set; }

        [JsonProperty("Measure8")]        
        public Measure measure8 { get; set; }

        [JsonProperty("Measure9")]        
        public Measure measure9 { get; set; }

        [JsonProperty("Measure10")]        
        public Measure measure10 { get; set; }

        [JsonProperty("Measure11")]        
        public Measure measure11 { get; set; }

        [JsonProperty("Measure12")]        
        public Measure measure12 { get; set; }
    }

    public class Measure
    {
        public string name { get; set; }
        public string hi_alarm { get; set; }
        public string lo_alarm { get; set; }
    }
}
