/*
 * Binds an OBC controller configuration document into sections for treatment settings,
 * measurements, relay control, relay timers, biosensar_adv, control init and live data. Treatment
 * and relay sections carry XmlRoot so each can also be read as its own XML document. Products and
 * relays are fixed numbered slots rather than lists, and every setting in them stays a string.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class ObcConfigContent
{
    /// <summary>
    /// These are public fields bound by their JsonProperty keys, and the field names differ from
    /// the keys. For example, relaytimers fills flexDaily and relaycontrol fills relays.
    /// </summary>
    [JsonProperty("treatment_settings")]
    public TreatmentSettings treatmentSettings;
    [JsonProperty("measurements")]
    public Measurements measurements;
    [JsonProperty("relaycontrol")]
    public Relays relays;
    [JsonProperty("relaytimers")]
    public FlexDaily flexDaily;
    [JsonProperty("biosensar_adv")]
    public BiosensarAdv biosensarAdv;
    [JsonProperty("control_init")]
    public ControlInit controlInit;
    [JsonProperty("livedata")]
    public LiveData liveData;
}
/// <summary>
/// One product slot. Every setting, numeric or not, is kept as the source string, and a key absent
/// from the source leaves its member null.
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
/// <summary>
/// Ten fixed slots, Product1 to Product10. Slots not present stay null, and under Newtonsoft's
/// default missing-member handling a Product11 key would be ignored.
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
/// XmlRoot lets this section be read as its own XML document with root element treatment_settings.
/// </summary>
[System.Xml.Serialization.XmlRoot("treatment_settings")]
public class TreatmentSettings
{
    [JsonProperty("setup")]
    public ProductSetup setup { get; set; }
}
/// <summary>
/// One relay's settings (time limit, duty cycles, rate, state, duration), all held as strings.
/// </summary>
public class Relay
{
    public string name {get; set;}
    public string time_lim {get; set;}
    public string default_dc {get; set;}
    public string hi_dc {get; set;}
    public string lo_dc {get; set;}
    public string rate {get; set;}
    public string state {get; set;}
    public string duration {get; set;}
}

/// <summary>
/// Holds general relay settings, namely email, no-flow, alarm on and off delays and seven fsact
/// entries, alongside seven relay slots, Relay1 to Relay7.
/// </summary>
public class RelaySetup
{
    public string email {get; set;}
    public string noflow {get; set;}
    public string nofloact {get; set;}
    public string alrmondly {get; set;}
    public string alrmoffdly {get; set;}
    public string fsact1 {get; set;}
    public string fsact2 {get; set;}
    public string fsact3 {get; set;}
    public string fsact4 {get; set;}
    public string fsact5 {get; set;}
    public string fsact6 {get; set;}
    public string fsact7 {get; set;}

    /// <summary>
    /// Each attribute maps a capitalised Relay key to a lowercase property. A key absent from the
    /// source leaves that slot null.
    /// </summary>
    [JsonProperty("Relay1")]
    public Relay relay1 {get; set;}
    [JsonProperty("Relay2")]
    public Relay relay2 {get; set;}
    [JsonProperty("Relay3")]
    public Relay relay3 {get; set;}
    [JsonProperty("Relay4")]
    public Relay relay4 {get; set;}
    [JsonProperty("Relay5")]
    public Relay relay5 {get; set;}
    [JsonProperty("Relay6")]
    public Relay relay6 {get; set;}
    [JsonProperty("Relay7")]
    public Relay relay7 {get; set;}
}
/// <summary>
/// XmlRoot lets the relay section be read as its own XML document with root element relaycontrol.
/// </summary>
[System.Xml.Serialization.XmlRoot("relaycontrol")]
public class Relays
{
    [JsonProperty("setup")]
    public RelaySetup setup { get; set; }
}
