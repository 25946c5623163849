/*
 * Identifies the source a cooked payload belongs to: a context universe and id, an optional
 * measurement universe and controller technology, and the earliest local time seen in the data.
 * CommonCooked's Set...Info methods fill it, and its UpdateEarlyWhenLocal lowers
 * EarliestWhenLocal.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using System;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class Identity
    {
        /// <summary>
        /// ContextUniverse.contextUniverseId
        /// </summary>
        [JsonProperty("contextUni")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ContextUniverse ContextUniverse { get; set; }

        /// <summary>
        /// <![CDATA[ e.g. if contextUniverseId==1 (Controller), 
        ///           then contextId refers to Controller.id
        ///      if contextUniverse==2 (Site), 
        ///           then contextId refers to Site.siteID ]]> 
        /// </summary>
        [JsonProperty("contextId")]
        public long ContextId { get; set; }

        /// <summary>
        /// MeasurementUniverse.measurementUniverseId
        /// </summary>
        [JsonProperty("measUni")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public MeasurementUniverse? MeasurementUniverse { get; set; }

        /// <summary>
        /// Among CommonCooked's Set...Info methods, SetControllerInfo is the one that fills this;
        /// other sources leave it null, which CommonCooked's ToJson then omits.
        /// </summary>
        [JsonProperty("conTech")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ControllerTechnologyType? ConTech { get; set; }

        /// <summary>
        /// Not nullable, so it is always written to JSON, even when never set.
        /// </summary>
        [JsonProperty("earlyWhenLocal")]
        public DateTime EarliestWhenLocal { get; set; }

    }
}
