namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using Base.Reference.Iot;
    using Newtonsoft.Json;

    /// <summary>
    /// Mapped to sub command defined passed in json.
    /// </summary>
    /// <example>
    /// "CommissionedSensorConfig":[ { "ConfigTypeID":1212, "Value":"Line11" } , { "ConfigTypeID":1213, "Value":"P1"} ]
    /// </example>
    public class EndNodeConfigSubCommand
    {
        /// <summary>
        /// Gets or sets end node (Device/ Peripheral Hardware) Configuration type
        /// </summary>
        [JsonProperty(PropertyName = "ConfigTypeID")]
        public CgwConfigurationType ConfigType { get; set; }

        /// <summary>
        /// Gets or sets value for configuarion
        /// </summary>
        public string Value { get; set; }
    } 
}
