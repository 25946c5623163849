/*
 * Adds cooked-stage attributes to the raw property set: dequeue and topic-load times, telemetry
 * type, cooker id, controller technology, file name suffix and context universe. Each value is
 * kept as a string under a fixed key through the base class helpers. The constructors only forward
 * to the base. They attach to a caller's dictionary and can copy from another property set or
 * dictionary, passing skipEmpty along unchanged.
 */
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class CookedProperties : RawProperties
    {
        /// <summary>
        /// Stored under the key "DequeueTimeUtc" through the base date helpers; TopicLoadTimeUtc
        /// below works the same way under its own key.
        /// </summary>
        public DateTime DequeueTimeUtc
        {
            get { return GetDateTime("DequeueTimeUtc"); }
            set { SetDateTime("DequeueTimeUtc", value); }
        }

        public DateTime TopicLoadTimeUtc
        {
            get { return GetDateTime("TopicLoadTimeUtc"); }
            set { SetDateTime("TopicLoadTimeUtc", value); }
        }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TelemetryType TelemetryType
        {
            get { return GetValue<TelemetryType>("TelemetryType"); }
            // Stored as the enum name produced by ToString, so the getter must be able to parse
            // that name back into a TelemetryType.
            set { SetValue("TelemetryType", value.ToString()); }
        }
        public Guid CookerGuid
        {
            get { return GetGuid("CookerGuid"); }
            set { SetGuid("CookerGuid", value); }
        }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ControllerTechnologyType? Technology
        {
            get { return GetNullableValue<ControllerTechnologyType>("Technology"); }
            // Stored under the key "Technology"; StringEnumConverter makes JSON serialization of
            // this object write the enum name instead of its number.
            set { SetNullableValue("Technology", value); }
        }
        public string FilenameSuffix
        {
            get { return GetValue("FilenameSuffix"); }
            set { SetValue("FilenameSuffix", value); }
        }

        [JsonProperty("ContextUniverse")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ContextUniverse? ContextUniverse
        {
            // Uses the nullable getter, so a missing key reads as null instead of a default enum
            // value.
            get { return GetNullableValue<ContextUniverse>("ContextUniverse"); }
            set { SetNullableValue("ContextUniverse", value); }
        }


        public CookedProperties()
            : base()
        { }

        public CookedProperties(IDictionary<string, object> attachTo)
            : base(attachTo)
        { }

        public CookedProperties(IDictionary<string, string> attachTo)
            : base(attachTo) { }

        /// <summary>
        /// Copy constructor: copyFrom's entries go into attachTo, and skipEmpty is passed to the
        /// base unchanged.
        /// </summary>
        public CookedProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CookedProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CookedProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CookedProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CookedProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }

        public CookedProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
            : base(attachTo, copyFrom, skipEmpty) { }
    }


}
