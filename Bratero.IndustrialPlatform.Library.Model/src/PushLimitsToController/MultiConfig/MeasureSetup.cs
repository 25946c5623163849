/*
 * Binds a JSON object holding an email field and up to twelve measure entries, keyed Measure1
 * through Measure12, to fixed properties.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class MeasureSetup
{
    /// <summary>
    /// Carries no JsonProperty attribute, so Newtonsoft binds it by name, matching "email" even
    /// when the key's case differs.
    /// </summary>
    public string email {get; set;}
    /// <summary>
    /// Each attribute maps a capitalised JSON key to a lowercase property. A key absent from the
    /// source leaves its slot null, so a setup with four measures fills measure1 to measure4 only.
    /// </summary>
    [JsonProperty("Measure1")]
    public Measure measure1 {get;set;}
    [JsonProperty("Measure2")]
    public Measure measure2 {get;set;}
    [JsonProperty("Measure3")]
    public Measure measure3 {get;set;}
    [JsonProperty("Measure4")]
    public Measure measure4 {get;set;}
    [JsonProperty("Measure5")]
    public Measure measure5 {get;set;}
    [JsonProperty("Measure6")]
    public Measure measure6 {get;set;}
    [JsonProperty("Measure7")]
    public Measure measure7 {get;set;}
    [JsonProperty("Measure8")]
    public Measure measure8 {get;set;}
    [JsonProperty("Measure9")]
    public Measure measure9 {get;set;}
    [JsonProperty("Measure10")]
    public Measure measure10 {get;set;}
    [JsonProperty("Measure11")]
    public Measure measure11 {get;set;}
    [JsonProperty("Measure12")]
    public Measure measure12 {get;set;}
}
