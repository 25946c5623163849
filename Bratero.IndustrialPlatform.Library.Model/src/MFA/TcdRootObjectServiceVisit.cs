/*
 * Holds one service-visit record that Newtonsoft.Json reads from JSON. Each property is filled
 * from the JSON key named in its JsonProperty attribute rather than from its own name.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class TcdRootObjectServiceVisit<T>
    {
        [JsonProperty("msdyn_workorderid")]
        public string ServiceVisitId { get; set; }

        /// <summary>
        /// The key carries the OData formatted-value annotation, so this receives the display text
        /// paired with the closed-by value rather than the raw value.
        /// </summary>
        [JsonProperty("_msdyn_closedby_value@OData.Community.Display.V1.FormattedValue")]
        public string ServiceVisitPersonnelName { get; set; }

        [JsonProperty("msdyn_name")]
        public string ServiceVisitNumber { get; set; }

        [JsonProperty("tc_visitnotes_sv")]
        public string PurposeOfVisit { get; set; }

        /// <summary>
        /// Because nulls are ignored, a JSON null leaves Endtime at DateTime.MinValue instead of
        /// being converted into this non-nullable DateTime.
        /// </summary>
        [JsonProperty("fnb_signoffdate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Endtime { get; set; }
    }
}
