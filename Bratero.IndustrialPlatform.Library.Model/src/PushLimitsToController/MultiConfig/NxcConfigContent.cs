/*
 * Binds an NXC controller configuration document into its sections: alarms, inputs, interval, PID
 * controls, alarm, PID and SPC settings, setpoint controls, composite, settings, outputs and
 * manual controls. Sections whose element may arrive as one object or as an array use
 * SingleOrArrayConverter, so either shape becomes a List. Several types also carry XmlSerializer
 * attributes so they can be read from XML as well. Values are kept as strings throughout, and any
 * numeric parsing happens outside these types.
 */
using Bratero.IndustrialPlatform.Library.Model.Common;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class NxcConfigContent
{
    /// <summary>
    /// These members are public fields rather than properties. Newtonsoft binds fields as well, and
    /// each attribute supplies the lowercase or snake_case key to match.
    /// </summary>
    [JsonProperty("alarms")]
    public Alarms Alarms;
    [JsonProperty("inputs")]
    public Inputs Inputs;
    [JsonProperty("interval")]
    public Interval Interval;
    [JsonProperty("pid")]
    public Pid Pid;
    [JsonProperty("set_alarms")]
    public AlarmSetting AlarmSetting;
    [JsonProperty("set_pid")]
    public SetPId SetPId;
    [JsonProperty("set_spc")]
    public SetSpc SetSpc;
    /// <summary>
    /// Unlike its neighbours, this key is PascalCase. It binds from SetpointControlConfig, not from
    /// a snake_case spelling.
    /// </summary>
    [JsonProperty("SetpointControlConfig")]
    public SetPoint SetPoint;
    [JsonProperty("composite")]
    public Composite Composite;
    [JsonProperty("settings")]
    public SetUp SetUp;
    [JsonProperty("outputs")]
    public Outputs Outputs;
    [JsonProperty("manualcontrols")]
    public NxcManualControl NxcManualControl;
}

/// <summary>
/// Each member carries both a JSON name and an XmlElement name, so the same type binds from JSON or
/// through XmlSerializer with lowercase element names.
/// </summary>
public class Output
{
    [JsonProperty("id")]
    [System.Xml.Serialization.XmlElement("id")]
    public string Id { get; set; }
    [JsonProperty("name")]
    [System.Xml.Serialization.XmlElement("name")]
    public string Name { get; set; }
    [JsonProperty("toperiod")]
    [System.Xml.Serialization.XmlElement("toperiod")]
    public string Toperiod { get; set; }
}

public class Outputs
{
    /// <summary>
    /// Through the converter, a lone output object and an array of outputs both land in this list.
    /// For example, {"output":{"id":"1"}} yields a one-item list with Id "1".
    /// </summary>
    [JsonProperty("output")]
    [System.Xml.Serialization.XmlElement("output")]
    [JsonConverter(typeof(SingleOrArrayConverter<Output>))]
    public List<Output> Output { get; set; }
}
/// <summary>
/// Every PID setting is held as the source string, numeric ones included. Nothing here parses,
/// range-checks or defaults these values.
/// </summary>
public class PidControl
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("mode")]
    public string Mode { get; set; }

    [JsonProperty("period")]
    public string Period { get; set; }

    [JsonProperty("priority")]
    public string Priority { get; set; }

    [JsonProperty("indata")]
    public string Indata { get; set; }

    /// <summary>
    /// The attribute must match the source key measurmentlast exactly as written, or the property
    /// stays null.
    /// </summary>
    [JsonProperty("measurmentlast")]
    public string Measurmentlast { get; set; }

    [JsonProperty("setpoint")]
    public string Setpoint { get; set; }

    [JsonProperty("bias")]
    public string Bias { get; set; }

    [JsonProperty("error")]
    public string Error { get; set; }

    [JsonProperty("nobumpless")]
    public string Nobumpless { get; set; }

    [JsonProperty("pb")]
    public string Pb { get; set; }

    [JsonProperty("pterm")]
    public string Pterm { get; set; }

    [JsonProperty("ti")]
    public string Ti { get; set; }

    [JsonProperty("iterm")]
    public string Iterm { get; set; }

    [JsonProperty("ilast")]
    public string Ilast { get; set; }

    [JsonProperty("tt")]
    public string Tt { get; set; }

    [JsonProperty("td")]
    public string Td { get; set; }

    [JsonProperty("dterm")]
    public string Dterm { get; set; }

    [JsonProperty("dlast")]
    public string Dlast { get; set; }

    [JsonProperty("maxchange")]
    public string Maxchange { get; set; }

    [JsonProperty("dfilter")]
    public string Dfilter { get; set; }

    [JsonProperty("outputmax")]
    public string Outputmax { get; set; }

    [JsonProperty("outputmin")]
    public string Outputmin { get; set; }

    [JsonProperty("calc")]
    public string Calc { get; set; }

    [JsonProperty("clip")]
    public string Clip { get; set; }

    [JsonProperty("feedback")]
    public string Feedback { get; set; }

    [JsonProperty("output")]
    public string Output { get; set; }

    [JsonProperty("outlast")]
    public string Outlast { get; set; }

    [JsonProperty("average")]
    public string Average { get; set; }

    /// <summary>
    /// The underscored keys pid_pv_sh and pid_pv_sl bind only through these attributes, since the
    /// default name match ignores case but not underscores.
    /// </summary>
    [JsonProperty("pid_pv_sh")]
    public string Pid_pv_sh { get; set; }

    [JsonProperty("pid_pv_sl")]
    public string Pid_pv_sl { get; set; }

    [JsonProperty("goodtime")]
    public string Goodtime { get; set; }

    [JsonProperty("goodness")]
    public string Goodness { get; set; }

    [JsonProperty("gooderr")]
    public string Gooderr { get; set; }

    [JsonProperty("controlmethod")]
    public string Controlmethod { get; set; }
}
public class Pid
{
    /// <summary>
    /// Maps the "control" key. With the converter, a single control object and an array of them
    /// both become PidControls.
    /// </summary>
    [JsonProperty("control")]
    [JsonConverter(typeof(SingleOrArrayConverter<PidControl>))]
    public List<PidControl> PidControls { get; set; }
}
/// <summary>
/// There are no attributes here, so Newtonsoft matches keys to these lowercase names, and
/// XmlSerializer uses the same names as element names.
/// </summary>
public class PIdData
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
/// XmlRoot lets set_pid be read as its own XML document. Putting XmlElement on the list makes each
/// repeated data element one entry, with no wrapper element.
/// </summary>
[System.Xml.Serialization.XmlRoot("set_pid")]
public class SetPId
{
    /// <summary>
    /// There is no single-or-array converter here, so a JSON object in place of an array fails to
    /// deserialize into this list.
    /// </summary>
    [JsonProperty("data")]
    [System.Xml.Serialization.XmlElement("data")]
    public List<PIdData> Data { get; set; }
}

/// <summary>
/// This type has the same member set as PIdData but is separate, so a change to one does not carry
/// over to the other.
/// </summary>
public class SetSpcData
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
[System.Xml.Serialization.XmlRoot("set_spc")]
public class SetSpc
{
    /// <summary>
    /// As with set_pid, the data entries must arrive as a JSON array; a lone object throws during
    /// deserialization.
    /// </summary>
    [JsonProperty("data")]
    [System.Xml.Serialization.XmlElement("data")]
    public List<SetSpcData> SetSpcData { get; set; }
}
/// <summary>
/// One setpoint control entry: period, input, setpoint and range, mode, priority, three quality
/// values, and output, all kept as strings.
/// </summary>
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
public class SetPoint
{
    /// <summary>
    /// The converter turns one control object or an array of them into SetpointControls.
    /// </summary>
    [JsonProperty("control")]
    [JsonConverter(typeof(SingleOrArrayConverter<SetpointControl>))]
    public List<SetpointControl> SetpointControls { get; set; }
}
/// <summary>
/// One id and value pair from the settings section.
/// </summary>
public class SetupData
{
    public string id { get; set; }
    public string value { get; set; }
}
public class SetUp
{
    /// <summary>
    /// Takes no converter, so the data must be a JSON array.
    /// </summary>
    [JsonProperty("data")]
    public List<SetupData> data { get; set; }
}

/// <summary>
/// Reads a JSON property that may hold either an array or a single value into a List&lt;T&gt;.
/// Writing is switched off, so the same list is serialized as a normal JSON array.
/// </summary>
public class SingleOrArrayConverter<T> : JsonConverter
{
    /// <summary>
    /// Matches only List&lt;T&gt; exactly, so an IList&lt;T&gt; or T[] property is not claimed when
    /// the converter is registered in serializer settings.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(List<T>);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Loads the whole current token first, so its kind can be inspected before deciding how to
        // convert it.
        var jsonToken = Newtonsoft.Json.Linq.JToken.Load(reader);
        if (jsonToken.Type == Newtonsoft.Json.Linq.JTokenType.Array)
        {
            // An array token converts element by element into the list.
            return jsonToken.ToObject<List<T>>();
        }
        else
        {
            // Any other token, such as a lone object, converts to one T and is wrapped in a
            // one-item list.
            return new List<T> { jsonToken.ToObject<T>() };
        }
    }

    /// <summary>
    /// With CanWrite false, Newtonsoft never calls WriteJson and writes the list with its default
    /// handling.
    /// </summary>
    public override bool CanWrite => false;

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
    }
}
