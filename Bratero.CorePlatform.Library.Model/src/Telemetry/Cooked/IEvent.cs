using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.Event;
using Bratero.CorePlatform.Library.Model.Interval;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Contract for a triggered event. Only Id, Info and OutTag carry NullValueHandling.Ignore, so
    /// those three are dropped from Newtonsoft.Json output when null; every other null member is
    /// still written as an explicit null. InLimit and InValue together form the right side of the
    /// comparison named by Type, while OutValue is never compared against the limit.
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// Event Type
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        int? Id { get; set; }

        /// <summary>
        /// Event instance id. This is the identity of each events emitted.
        /// </summary>
        long EventInstanceId { get; set; }

        /// <summary>
        /// When and Event is boolean in its nature this code is the value
        /// of the event when TRUE
        /// </summary>
        int? Code { get; set; }

        /// <summary>
        /// Human readable text of defined usually for performance and
        /// readable alerts. This tag is usually NULL but when in place
        /// holds a best effort non-keyed text.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Often in the case of non-boolean, mathematically calculated
        /// events Info holds a JSON or XML formatted blob containing
        /// the context in which this event was generated. This information
        /// is free format and often cross assembly specific.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        string Info { get; set; }

        /// <summary>
        /// List of tags for the right judge UoM (Unit of Measurement).
        /// </summary>
        List<ITag> InputTags { get; set; }

        /// <summary>
        /// List of tags for the left judge UoM (Unit of Measurement).
        /// </summary>
        List<ITag> OutputTags { get; set; }

        /// <summary>
        /// string data version of the right judge. This value is often NULL in the case of numeric judges. InTag should be converted to inValue.
        /// </summary>
        string InTag { get; set; }

        /// <summary>
        /// string data version of the left judge. This value is often NULL in the case of numeric judges. OutTag should be converted to outValue.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        string OutTag { get; set; }

        /// <summary>
        /// When using numeric judges this value will hold the magnitude part of the judge. InValue and the limit embedded in the event type equates to the right judge.
        /// </summary>
        double? InValue { get; set; }

        /// <summary>
        /// This value will hold the magnitude of the left judge. This is NOT a value to be equated with the limit in the events type.
        /// </summary>
        double? OutValue { get; set; }

        /// <summary>
        /// A value of (True) ON or (False) OFF will be placed in this tag when true boolean logic is used.
        /// </summary>
        string State { get; set; }

        /// <summary>
        /// The numerical judging rule, standard mathematical operator [LT, GT, NE, EQ, LE, GE]
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// This normalized value reflects the required limit expressed as a
        /// magnitude that must be exceeded to trigger the event.
        /// </summary>
        double? InLimit { get; set; }

        #region Optional event properties

        /// <summary>
        /// Development time parameter to call out the trigger tag.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        string DeviceTag { get; set; }

        /// <summary>
        /// Notify when an event is emitted.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
        bool? Notify { get; set; }

        /// <summary>
        /// Refer to docs/How To - Event Us Cases.doc to know how to use this property.
        /// </summary>
        string Addl { get; set; }

        /// <summary>
        /// Refer to docs/How To - Event Us Cases.doc to know how to use this property.
        /// </summary>
        EventInterval EventInterval { get; set; }

        /// <summary>
        /// Refer to docs/How To - Event Schema.doc to know how to use these properties.
        /// </summary>
        List<EventProperties> EventProperties { get; set; }

        #endregion
    }
}
