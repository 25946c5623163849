/*
 * Defines the objects that configuration and status blocks are read into and written from, with
 * Newtonsoft.Json and also XmlSerializer for the classes marked XmlRoot. Most blocks are a wrapper
 * class holding a list of row objects under a "data" key. SetPoint uses "control", Timer holds a
 * single "timer" string and TreatmentSettings holds "setup". Every leaf value is a string, so
 * numbers, limits and formats arrive unparsed and any conversion is left to the code that uses
 * them. SetPoint relies on SingleOrArrayConverter, so one control object and an array of them both
 * become a List.
 */
namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    using Newtonsoft.Json;

    using System.Collections.Generic;

    /// <summary>
    /// Pairs the rows from the "data" array with the object read from "inputheader"; either
    /// property stays null when its key is absent from the input.
    /// </summary>
    public class SensorStatus
    {
        [JsonProperty("data")]
        public List<SensorStatusData> Data { get; set; }
        [JsonProperty("inputheader")]
        public InputHeaderStatus InputHeaderStatus { get; set; }
    }

    /// <summary>
    /// Carries only the evnum string; with default serializer settings, Json.NET ignores any other
    /// keys in the header.
    /// </summary>
    public class InputHeaderStatus
    {
        [JsonProperty("evnum")]
        public string evnum { get; set; }
    }

    /// <summary>
    /// These properties have no JsonProperty attribute, so they bind by name; Json.NET matches
    /// names without regard to case when reading.
    /// </summary>
    public class SensorStatusData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string conn { get; set; }
        public string fresh { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
    }

    /// <summary>
    /// The XmlRoot name and the XmlElement on the list let XmlSerializer write each row as a
    /// repeated data element with no wrapping element, while JsonProperty keeps the JSON key as
    /// data.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("set_cal")]
    public class SetCal
    {
        [JsonProperty("data")]
        [System.Xml.Serialization.XmlElement("data")]
        public List<SetCalData> data { get; set; }
    }

    /// <summary>
    /// Has the same fields as the sensor status rows, except that conn and fresh are replaced by
    /// chng and value.
    /// </summary>
    public class SetCalData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    public class SetExternal
    {
    }

    /// <summary>
    /// Unlike the calibration rows, these rows carry units and have no node, reg or rtype fields.
    /// </summary>
    public class SetInterval
    {
        [JsonProperty("data")]
        public List<SetIntervalData> Data { get; set; }
    }

    public class SetIntervalData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string units { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Uses the lowercase property name data, which also matches the JsonProperty key.
    /// </summary>
    public class SetOutputs
    {
        [JsonProperty("data")]
        public List<SetOutputData> data { get; set; }
    }

    /// <summary>
    /// Has exactly the same field set as SetCalData, but it is a separate type, so a change to one
    /// does not carry over to the other.
    /// </summary>
    public class SetOutputData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Serialized as set_pid in XML, with each PIdData row as a repeated data element.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("set_pid")]
    public class SetPId
    {
        [JsonProperty("data")]
        [System.Xml.Serialization.XmlElement("data")]
        public List<PIdData> Data { get; set; }
    }

    public class PIdData
    {
        public string id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// IsNullable true makes XmlSerializer write a null units value as an element marked
        /// xsi:nil instead of omitting it, and reading that element back gives null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("units", IsNullable = true)]
        public string units { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// The converter lets the control key hold either one object or an array, and both end up in
    /// this list.
    /// </summary>
    public class SetPoint
    {
        [JsonProperty("control")]
        [JsonConverter(converterType: typeof(SingleOrArrayConverter<SetpointControl>))]
        public List<SetpointControl> SetpointControls { get; set; }
    }

    public class SetpointControl
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("period")]
        public string Period { get; set; }
        [JsonProperty("indata")]
        public string Indata { get; set; }
        [JsonProperty("setpoint")]
        public string Setpoint { get; set; }
        [JsonProperty("range")]
        public string Range { get; set; }
        [JsonProperty("mode")]
        public string Mode { get; set; }
        [JsonProperty("priority")]
        public string Priority { get; set; }
        [JsonProperty("goodtime")]
        public string Goodtime { get; set; }
        [JsonProperty("goodness")]
        public string Goodness { get; set; }
        [JsonProperty("gooderr")]
        public string Gooderr { get; set; }
        [JsonProperty("output")]
        public string Output { get; set; }
    }

    public class SetSampler
    {
    }

    /// <summary>
    /// The property name differs from its element name, but both the XmlElement and JsonProperty
    /// attributes map it to data.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("set_spc")]
    public class SetSpc
    {
        [JsonProperty("data")]
        [System.Xml.Serialization.XmlElement("data")]
        public List<SetSpcData> SetSpcData { get; set; }
    }

    public class SetSpcData
    {
        public string id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// Like the PID rows, a null units value is written as a nil element rather than dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElement("units", IsNullable = true)]
        public string units { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    public class SetUp
    {
        [JsonProperty("data")]
        public List<SetupData> data { get; set; }
    }

    public class SetupData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Reads a value that may be a single item or an array into a List&lt;T&gt;. CanConvert accepts
    /// only the exact List&lt;T&gt; type, so it applies only where it is named, as on SetPoint.
    /// </summary>
    public class SingleOrArrayConverter<T> : JsonConverter
    {
        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(List<T>);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The whole token is loaded first so that its kind can be checked before any binding
            // happens.
            Newtonsoft.Json.Linq.JToken token = Newtonsoft.Json.Linq.JToken.Load(reader);
            if (token.Type == Newtonsoft.Json.Linq.JTokenType.Array)
            {
                // An array binds item by item, so [{...},{...}] yields a list of two; ToObject
                // uses a default serializer, not the one passed in, so that serializer's settings
                // do not reach these items.
                return token.ToObject<List<T>>();
            }

            // Any other token, such as a lone object, becomes the only element of a new list, so
            // callers always receive a list.
            return new List<T> { token.ToObject<T>() };
        }

        /// <summary>
        /// Returning false makes Json.NET serialize the list with its normal handling, so the empty
        /// WriteJson below is never called.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }
    }

    public class SystemNetwork
    {
        [JsonProperty("data")]
        public List<SystemNetworkData> data { get; set; }
    }

    public class SystemNetworkData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Besides the shared fields, these rows carry siunits and factor strings alongside units, all
    /// kept unparsed.
    /// </summary>
    public class SystemVars
    {
        [JsonProperty("data")]
        public List<SystemVarsData> Data { get; set; }
    }

    public class SystemVarsData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string units { get; set; }
        public string siunits { get; set; }
        public string value { get; set; }
        public string factor { get; set; }
    }

    public class Timer
    {
        [JsonProperty("timer")]
        public string timer { get; set; }
    }

    /// <summary>
    /// Under XmlSerializer, setup is written as an element named after the property, because the
    /// JsonProperty attributes are ignored there.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("treatment_settings")]
    public class TreatmentSettings
    {
        [JsonProperty("setup")]
        public ProductSetup setup { get; set; }
    }

    /// <summary>
    /// Holds ten fixed product slots as public fields rather than a list. In JSON they map to the
    /// keys Product1 to Product10, while XmlSerializer uses the field names product1 to product10.
    /// A slot whose key is missing stays null, so each slot must be checked before use.
    /// </summary>
    public class ProductSetup
    {
        [JsonProperty("Product1")]
        public Product product1;

        [JsonProperty("Product2")]
        public Product product2;

        [JsonProperty("Product3")]
        public Product product3;

        [JsonProperty("Product4")]
        public Product product4;

        [JsonProperty("Product5")]
        public Product product5;

        [JsonProperty("Product6")]
        public Product product6;

        [JsonProperty("Product7")]
        public Product product7;

        [JsonProperty("Product8")]
        public Product product8;

        [JsonProperty("Product9")]
        public Product product9;

        [JsonProperty("Product10")]
        public Product product10;
    }

    /// <summary>
    /// All settings of one product slot are kept as raw strings, so a value that fails to parse
    /// only surfaces where the value is converted.
    /// </summary>
    public class Product
    {
        public string name { get; set; }
        public string mode { get; set; }
        public string curr_conductivity { get; set; }
        public string makeup_conductivity { get; set; }
        public string every { get; set; }
        public string day { get; set; }
        public string duration1 { get; set; }
        public string pbduration { get; set; }
        public string postduration { get; set; }
        public string glut { get; set; }
        public string pbcond { get; set; }
        public string pblo { get; set; }
        public string pbfeedlo { get; set; }
        public string pbpostlo { get; set; }
        public string slfeedm { get; set; }
        public string slfdorp { get; set; }
        public string slpostlom { get; set; }
        public string slloorp { get; set; }
        public string slrecdurn { get; set; }
        public string slrecorppc { get; set; }
        public string tbminrise { get; set; }
        public string relay { get; set; }
        public string biorelaypct { get; set; }
        public string time1 { get; set; }
        public string setpoint { get; set; }
        public string range { get; set; }
        public string density { get; set; }
        public string tr_pf { get; set; }
        public string tp_pf { get; set; }
    }
}
