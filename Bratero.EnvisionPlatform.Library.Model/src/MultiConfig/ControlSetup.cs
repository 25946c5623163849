/*
 * Holds a flat set of setup values for one configuration record, each kept as an optional string
 * property, so values pass through serialization as text without parsing or range checks. No
 * property carries a serializer attribute, so the JSON key names must match the property names,
 * which Json.NET matches case-insensitively when reading. Any key absent from the input leaves its
 * property null. Callers that need numbers or dates must convert these strings themselves.
 */
using Newtonsoft.Json;

/// <summary>
///  This file contains the different properties related to the ControlSetup data.
/// </summary>
 
namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Plain data holder with no constructor or logic; adding a property here adds a key with the
    /// same name to any JSON written from it.
    /// </summary>
    public class ControlSetup
    {
        public string user { get; set; }

        public string customer { get; set; }

        public string location { get; set; }

        public string system { get; set; }

        public string treatmentproducts { get; set; }

        public string bioproducts { get; set; }

        public string phcontrol { get; set; }

        public string condcontrol { get; set; }

        public string orpcontrol { get; set; }

        public string corr1control { get; set; }

        public string corr2control { get; set; }

        public string tempcontrol { get; set; }

        public string ndmcontrol { get; set; }

        public string tower_dt { get; set; }

        public string hti_estimate { get; set; }

        public string cycles { get; set; }

        public string tra_test { get; set; }

        public string tag_test { get; set; }

        public string bgr_test { get; set; }

        public string bgr_method { get; set; }

        public string datalog_interval { get; set; }

        public string datamail_interval { get; set; }

        public string units { get; set; }

        public string dpt { get; set; }

        public string date_format { get; set; }

        /// <summary>
        /// GMTOffset is the only mixed-case name here, so written JSON uses that exact casing while
        /// every other key stays lower case.
        /// </summary>
        public string GMTOffset { get; set; }

        public string con_serial { get; set; }

        public string con_model { get; set; }

        public string con_vers { get; set; }

        public string probe_vers { get; set; }

        public string probe_serial { get; set; }

        public string arrow_vers { get; set; }

        public string feeder_vers { get; set; }

        public string feeder_serial { get; set; }

        public string strtupfact { get; set; }

        public string fluorometer_model { get; set; }

        public string flmodelnum { get; set; }

        public string NDM_sm_vers { get; set; }

        public string NDM_sm_serial { get; set; }

        public string NDM_probe_id { get; set; }

        public string wmeter1mode { get; set; }

        public string wmeter1sf { get; set; }

        public string wmeter2mode { get; set; }

        public string wmeter2sf { get; set; }

        public string di3mode { get; set; }

        public string di4mode { get; set; }

        public string sap { get; set; }

        public string condtcoef { get; set; }

        public string condpf { get; set; }

        public string range_check { get; set; }

        public string system_volume { get; set; }

        public string date { get; set; }
    }
}
