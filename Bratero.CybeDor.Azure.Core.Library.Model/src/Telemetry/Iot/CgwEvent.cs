using Bratero.CybeDor.Azure.Core.Library;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.IndustrialPlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Base.Extensions;
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Iot
{
    /// <summary>
    /// This class is projected from network bytes to generate the event JSON data model
    /// </summary>
    public class CgwEvent
    {
        /// <summary>
        /// Optional data value associated with the event. It would be only available in Sensor action event view
        /// </summary>
        [JsonProperty("dataOne")]
        public float? DataOne { get; set; }

        /// <summary>
        /// Optional data value associated with the event. It would be only available in Sensor action event view
        /// </summary>
        [JsonProperty("dataTwo")]
        public float? DataTwo { get; set; }

        /// <summary>
        /// Optional data value associated with the event. It would be only available in Sensor action event view
        /// </summary>
        [JsonProperty("dataThree")]
        public float? DataThree { get; set; }

        /// <summary>
        /// Optional data value associated with the event. It would be only available in Sensor action event view
        /// </summary>
        [JsonProperty("dataFour")]
        public float? DataFour { get; set; }

        /// <summary>
        /// Optional data value associated with the event. It would be only available in the floater tracker touchpoint view
        /// </summary>
        [JsonProperty("inputId")]
        public CgwAppInputType InputType { get; set; }

        /// <summary>
        /// The received signal strentgh
        /// </summary>
        [JsonProperty("Rssi")]
        public float Rssi { get; set; }

        /// <summary>
        /// Elapsed time. This is used for the dispense event to indicate the dispense duration.
        /// </summary>
        [JsonProperty("ElapsedTime")]
        public long ElapsedTime { get; set; }

        /// <summary>
        /// The unqiue event identifier assigned by the touchpoint/CGW device when they are published
        /// </summary>
        [JsonProperty("eventId")]
        public long EventId { get; set; }

        /// <summary>
        /// The event code.  Event can be alarm events, input pulse events, output dispense events or metric events
        /// </summary>
        [JsonProperty("eventCode")]
        public CgwAppEventCode EventCode { get; set; }

        /// <summary>
        /// The subEventCode is corresponded to InputId when eventCode is IN_PULSE, which is the same value as the InputPortNo in the old Vertex gateway
        /// or is corresponded to SensorActionId when eventCode is SEN_ACT
        /// </summary>
        [JsonProperty("subEventCode")]
        public int SubEventCode { get; set; }

        /// <summary>
        /// The MAC address of the touchpoint which initiated the event 
        /// </summary>
        [JsonProperty("MacAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        /// The commissioned sensor Id.  It is only tied to the energy saver routine click event/metric event so far
        /// </summary>
        [JsonProperty("commissionedSensorId")]
        public int CommissionedSensorId { get; set; }

        /// <summary>
        /// The cummulated input pulse count.  It is only tied to the input pulse count event so far
        /// </summary>
        [JsonProperty("inputcounter")]
        public long InputCounter{ get; set; }

        /// <summary>
        /// Serialized under the key "MOD_OPER"; the C# name differs from the wire name, so renaming
        /// the property does not change the JSON.
        /// </summary>
        [JsonProperty("MOD_OPER")]
        public string ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// The local time of the event
        /// </summary>
        [JsonProperty("dateTimeLocal")]
        public long LocalTimeSeconds { get; set; }
        /// <summary>
        /// Derived from LocalTimeSeconds on every read and excluded from JSON, so only the seconds
        /// value travels on the wire.
        /// </summary>
        [JsonIgnore]
        public DateTime LocalTime { get { return LocalTimeSeconds.ToDateTimeFromUnixEpoch(); } }

        /// <summary>
        /// The UTC time of the event
        /// </summary>
        [JsonProperty("dateTimeUtc")]
        public long UtcTimeSeconds { get; set; }
        /// <summary>
        /// Derived from UtcTimeSeconds on every read and excluded from JSON; setting UtcTimeSeconds
        /// is the only way to change it.
        /// </summary>
        [JsonIgnore]
        public DateTime UtcTime { get { return UtcTimeSeconds.ToDateTimeFromUnixEpoch(); } }

        /// <summary>
        /// unhack the mac address
        /// </summary>
        public void UnhackMac()
        {
            // Replaces MacAddress in place with its GetNormalMac form; a null MacAddress is passed
            // straight to the extension.
            MacAddress = MacAddress.GetNormalMac();
        }
        /// <summary>
        /// hack the mac address
        /// </summary>
        public void HackMac()
        {
            // Replaces MacAddress in place with its GetExpandedMac form, the counterpart of
            // UnhackMac; calling either twice applies the conversion twice.
            MacAddress = MacAddress.GetExpandedMac();
        }
    }
}
