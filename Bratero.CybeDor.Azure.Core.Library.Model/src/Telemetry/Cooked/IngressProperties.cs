/*
 * Wraps a string-keyed property bag behind typed properties, storing every value as a string under
 * a fixed key. Each constructor fills one of two stores: a caller's IDictionary<string, object>, a
 * caller's IDictionary<string, string>, or a new string dictionary. Attached dictionaries are held
 * by reference, so reads and writes go straight to the caller's collection. Typed accessors
 * convert on the way in and out: enums by name, dates in round-trip "o" form and Guids in "D"
 * form. CopyFrom and CopyTo move all entries between stores as strings, optionally skipping null
 * or empty values.
 */
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Facilitates assigning and getting properties for raw input that was fetched from the event hub, 
    /// a message queue or other ingress table.
    /// </summary>
    public class IngressProperties
    {
        /// <summary>
        /// Key for MessageId. That property has no setter, so the value only arrives by copying
        /// from a source that already contains this key.
        /// </summary>
        public const string MessageIdPropertyName = "message-id";

        /// <summary>
        /// Whichever store is set decides every read and write; the object store is checked first
        /// everywhere.
        /// </summary>
        private IDictionary<string, object> mObjectProperties;
        private IDictionary<string, string> mStringProperties;

        /// <summary>
        /// Device/controller serial number.
        /// </summary>
        public string DeviceId
        {
            get { return GetValue("DeviceId"); }
            set { SetValue("DeviceId", value); }
        }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TelemetryForm TelemetryForm
        {
            get { return GetValue<TelemetryForm>("TelemetryForm"); }
            // Written as the enum name; reading a missing key gives the enum's default zero value
            // instead of throwing.
            set { SetValue("TelemetryForm", value.ToString()); }
        }

        /// <summary>
        /// Model number
        /// </summary>
        public string ModelNo
        {
            get { return GetValue("ModelNo"); }
            set { SetValue("ModelNo", value); }
        }

        /// <summary>
        /// Sold To
        /// </summary>
        public string SoldTo
        {
            get { return GetValue("SoldTo"); }
            set { SetValue("SoldTo", value); }
        }

        /// <summary>
        /// Ship To
        /// </summary>
        public string ShipTo
        {
            get { return GetValue("ShipTo"); }
            set { SetValue("ShipTo", value); }
        }

        /// <summary>
        /// SourceType - Modem or email
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DataSourceType DataSource
        {
            get { return GetValue<DataSourceType>("DataSource"); }
            set { SetValue("DataSource", value.ToString()); }
        }

        /// <summary>
        /// Email blob only. This is the name of the file from which we created the message.
        /// </summary>
        public string Filename
        {
            get { return GetValue("Filename"); }
            set { SetValue("Filename", value); }
        }

        /// <summary>
        /// Guid
        /// </summary>
        public Guid OriginGuid
        {
            // Reading throws when the key is missing, because Guid.Parse then receives null.
            get { return GetGuid("OriginGuid"); }
            set { SetGuid("OriginGuid", value); }
        }

        /// <summary>
        /// Gets or sets the time received UTC. Cannot be null.
        /// </summary>
        /// <value>
        /// The time received UTC.
        /// </value>
        public DateTime ReceivedTimeUtc
        {
            // Not nullable: reading before a value was set throws, as described on GetDateTime.
            get { return GetDateTime("ReceivedTimeUtc"); }
            set { SetDateTime("ReceivedTimeUtc", value); }
        }

        /// <summary>
        /// If resubmitting, time of resubmission.
        /// </summary>
        public DateTime? ResubmittedAt
        {
            // Setting null keeps the key with a null value; reading a null or empty string gives
            // null.
            get { return GetNullableDateTime("ResubmittedAt"); }
            set { SetNullableDateTime("ResubmittedAt", value); }
        }

        /// <summary>
        /// "EventType", "InventoryType", etc.
        /// </summary>
        public string MessageType
        {
            get { return GetValue("MessageType"); }
            set { SetValue("MessageType", value); }
        }

        /// <summary>
        /// The email 'message-id' from email headers. Email servers should always supply that, but
        /// some have to regenerate it due to scanning processes like spam or virus filtering. It may be null.
        /// </summary>
        public string MessageId
        {
            get
            {
                return GetValue(MessageIdPropertyName);
            }
        }

        /// <summary>
        /// From email address.
        /// </summary>
        public string EmailFrom
        {
            get { return GetValue("EmailFrom"); }
            set { SetValue("EmailFrom", value); }
        }

        /// <summary>
        /// Serial number of the node
        /// </summary>
        public string SerialNumber
        {
            get { return GetValue("SerialNumber"); }
            set { SetValue("SerialNumber", value); }
        }


        #region EventHub metadata
        /// <summary>
        /// Event Hub position data is kept here as plain strings, with no numeric conversion.
        /// </summary>
        public string Offset
        {
            get { return GetValue("Offset"); }
            set { SetValue("Offset", value); }
        }

        public string PartitionKey
        {
            get { return GetValue("PartitionKey"); }
            set { SetValue("PartitionKey", value); }
        }

        public string SequenceNumber
        {
            get { return GetValue("SequenceNumber"); }
            set { SetValue("SequenceNumber", value); }
        }

        public DateTime? EventDataEnqueuedTimeUtc
        {
            get { return GetNullableDateTime("EventDataEnqueuedTimeUtc"); }
            set { SetNullableDateTime("EventDataEnqueuedTimeUtc", value); }
        }
        #endregion

        [JsonIgnore]
        public ICollection<string> Keys
        {
            get
            {
                // Returns the live key collection of the backing store, so the store must not be
                // changed while this is being enumerated. CopyTo only reads through GetValue
                // inside its loop.
                if (mObjectProperties != null)
                    return mObjectProperties.Keys;
                return mStringProperties.Keys;
            }
        }
        #region constructors

        public IngressProperties()
        {
            // The only constructor that creates its own store; the attach constructors use the
            // caller's dictionary.
            mStringProperties = new Dictionary<string, string>();
        }

        public IngressProperties(IDictionary<string, object> attachTo)
        {
            // The reference is kept, not copied, so later SetValue calls change attachTo itself.
            mObjectProperties = attachTo;
        }

        public IngressProperties(IDictionary<string, string> attachTo)
        {
            mStringProperties = attachTo;
        }

        public IngressProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            // Copies from whichever store copyFrom uses; object values are turned into strings by
            // CopyFrom.
            if (copyFrom.mObjectProperties != null)
                CopyFrom(copyFrom.mObjectProperties, skipEmpty);
            if (copyFrom.mStringProperties != null)
                CopyFrom(copyFrom.mStringProperties, skipEmpty);
        }

        public IngressProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            if (copyFrom.mObjectProperties != null)
                CopyFrom(copyFrom.mObjectProperties, skipEmpty);
            if (copyFrom.mStringProperties != null)
                CopyFrom(copyFrom.mStringProperties, skipEmpty);
        }

        public IngressProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false)
            : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }
        #endregion constructors

        public void CopyFrom(IDictionary<string, object> source, bool skipEmpty = false)
        {
            foreach (var sourceProp in source)
            {
                // Null source values become null entries, or are dropped when skipEmpty is true.
                // Other objects are stored through ToString, so the int 42 becomes "42", and a
                // value whose text is empty is dropped only when skipEmpty is true.
                if (sourceProp.Value == null)
                {
                    if (!skipEmpty)
                        SetValue(sourceProp.Key, null);                // a little funky? we're making the  null object in the source a null string in the destination, for nice JSON by default
                    continue;
                }
                string value = sourceProp.Value.ToString();
                if (skipEmpty && string.IsNullOrEmpty(value)) continue;
                SetValue(sourceProp.Key, value);
            }
        }

        public void CopyFrom(IDictionary<string, string> source, bool skipEmpty = false)
        {
            foreach (var sourceProp in source)
            {
                // With skipEmpty, both null and "" are skipped; otherwise every entry, nulls
                // included, overwrites any existing key in this store.
                if (skipEmpty && string.IsNullOrEmpty(sourceProp.Value)) continue;
                SetValue(sourceProp.Key, sourceProp.Value);
            }
        }

        public void CopyTo(IDictionary<string, string> destination, bool skipEmpty = false)
        {
            foreach (var propName in Keys)
            {
                // Values are read through GetValue, so even the object-typed destination receives
                // strings or null; existing destination keys are overwritten.
                string value = GetValue(propName);
                if (skipEmpty && string.IsNullOrEmpty(value)) continue;
                destination[propName] = value;
            }
        }


        public void CopyTo(IDictionary<string, object> destination, bool skipEmpty = false)
        {
            foreach (var propName in Keys)
            {
                string value = GetValue(propName);
                if (skipEmpty && string.IsNullOrEmpty(value)) continue;
                destination[propName] = value;
            }
        }

        protected string GetValue(string name)
        {
            string value;
            // Object store: a missing key or a null value gives null; anything else gives its
            // ToString, so a boxed Guid comes back in its default "D" form.
            if (mObjectProperties != null)
            {
                object oValue;
                if (!mObjectProperties.TryGetValue(name, out oValue) || oValue == null)
                    return null;
                return oValue.ToString();
            }
            // TryGetValue leaves value null when the key is absent, so a missing key and a stored
            // null read the same.
            mStringProperties.TryGetValue(name, out value);
            return value;
        }

        protected T GetValue<T>(string name) where T : struct
        {
            string value = GetValue(name);
            if (value == null)
                return default(T);
            // Enum.Parse accepts an enum name (case-sensitive) or a number string and throws
            // ArgumentException for anything else; T must also be an enum type, or this call
            // throws.
            return (T)Enum.Parse(typeof(T), value);
        }

        protected T? GetNullableValue<T>(string name) where T : struct
        {
            string value = GetValue(name);
            // Unlike GetValue<T>, a missing key gives null instead of the enum's zero value.
            if (value == null)
                return null;
            return (T)Enum.Parse(typeof(T), value);
        }

        /// <summary>
        /// Pairs with SetDateTime, which writes the key in "o" form; an empty string fails to parse
        /// here, unlike in GetNullableDateTime.
        /// </summary>
        protected DateTime GetDateTime(string name)
        {
            // Throws ArgumentNullException on a missing key. The Kind carried by the round-trip
            // "o" text is kept, so a UTC value comes back as UTC.
            return DateTime.Parse(GetValue(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        protected DateTime? GetNullableDateTime(string name)
        {
            string value = GetValue(name);
            // Both null and empty text count as no value here.
            if (string.IsNullOrEmpty(value))
                return null;
            return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Guid.Parse accepts the "D" text that SetGuid writes; a missing key passes null and
        /// throws ArgumentNullException.
        /// </summary>
        protected Guid GetGuid(string name)
        {
            return Guid.Parse(GetValue(name));
        }

        protected void SetValue(string name, string value)
        {
            // Index assignment adds or overwrites; a null value is stored as an entry instead of
            // removing the key.
            if (mObjectProperties != null)
            {
                mObjectProperties[name] = value;    // we strip our own nulls and empties on the way out.
                return;
            }
            mStringProperties[name] = value;
        }

        protected void SetDateTime(string name, DateTime value)
        {
            // The "o" round-trip format keeps all seven fractional digits and the Kind marker (a
            // trailing Z for UTC, an offset for local), which GetDateTime reads back exactly.
            SetValue(name, value.ToString("o", CultureInfo.InvariantCulture));
        }

        protected void SetNullableDateTime(string name, DateTime? value)
        {
            // A null value writes a null entry, so the key still appears in Keys.
            string str = null;
            if (value.HasValue)
                str = value.Value.ToString("o", CultureInfo.InvariantCulture);
            SetValue(name, str);
        }

        protected void SetNullableValue<T>(string name, T? value) where T : struct
        {
            // Enums are written by name through ToString, matching what GetNullableValue parses.
            if (value != null)
            {
                SetValue(name, value.Value.ToString());
                return;
            }
            SetValue(name, null);
        }

        protected void SetGuid(string name, Guid value)
        {
            // "D" is 32 hex digits in hyphen-separated groups, the form GetGuid parses.
            SetValue(name, value.ToString("D"));
        }

        protected void SetLong(string name, long value)
        {
            SetValue(name, value.ToString("N"));
        }
    }
}
