/*
 * Gives a typed view over a string-keyed property dictionary, where each property reads and writes
 * text under a key and converts it to and from enums, ints, Guids and round-trip DateTimes. An
 * instance either attaches to a caller's object-valued or string-valued dictionary or owns a new
 * string dictionary. Every read and write goes through GetValue and SetValue, which use whichever
 * store was assigned. Reads match keys ignoring case, and writes reuse an existing key's casing,
 * so writes made here add no second key that differs only in case. CopyFrom and CopyTo move
 * entries between stores as text. A property bag is kept as JSON under one dotted key, with a
 * lazily loaded cache behind GetPropertyBagValue and SetPropertyBagValue.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Helper;
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Model.Users;
using Newtonsoft.Json;
using Bratero.CorePlatform.Library.Base.Telemetry.PropertyBag;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.MultiConfig;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class IngressProperties
    {
        /// <summary>
        /// Key read by MessageId. It differs from the property name, and nothing in the class
        /// writes it, so the value only appears through an attached or copied dictionary.
        /// </summary>
        public const string MessageIdPropertyName = "message-id";

        /// <summary>
        /// Backing store when constructed over an object-valued dictionary. When non-null it takes
        /// precedence over mStringProperties in GetValue, SetValue and Keys.
        /// </summary>
        private readonly IDictionary<string, object> mObjectProperties;
        /// <summary>
        /// Backing store for the parameterless and string-dictionary constructors; it is consulted
        /// only when mObjectProperties is null.
        /// </summary>
        private readonly IDictionary<string, string> mStringProperties;
        /// <summary>
        /// Cache of the deserialized property bag. EnsurePropertyBag fills it on first use and it
        /// is then kept, since nothing resets it to null.
        /// </summary>
        private Dictionary<PropertyBagKey, PropertyBagValue>? mPropertyBag;

        public IReadOnlyDictionary<PropertyBagKey, PropertyBagValue>? PropertyBag
        {
            get
            {
                // Deserializes a fresh copy on every call and bypasses the cache, so edits to the
                // returned dictionary are not written back. Returns null when the bag key is
                // absent.
                return GetDictionaryValue<PropertyBagKey, PropertyBagValue>($"{PlatformArea.Ingress}.{PlatformProperty.PropertyBag}");
            }
        }

        public PropertyBagValue? GetPropertyBagValue(PropertyBagKey key)
        {
            // Loads the cache once; changes made later to the stored JSON through other paths,
            // such as CopyFrom, are not seen by this lookup.
            EnsurePropertyBag();

            if (mPropertyBag!.TryGetValue(key, out var value))
            {
                return value;
            }

            return null;
        }

        public void SetPropertyBagValue(PropertyBagKey key, PropertyBagValue value)
        {
            EnsurePropertyBag();
            // The cache is updated first and the whole dictionary is then reserialized and stored,
            // so the JSON text and the cache agree after each set.
            mPropertyBag![key] = value;

            // The bag lives as JSON text under one dotted key, the same key that PropertyBag and
            // EnsurePropertyBag read.
            SetValue($"{PlatformArea.Ingress}.{PlatformProperty.PropertyBag}", JsonConvert.SerializeObject(mPropertyBag));
        }

        /// <summary>
        /// Starts an empty dictionary when nothing is stored, and also when the stored text is the
        /// JSON literal null, because deserializing it yields null and the ?? applies.
        /// </summary>
        protected void EnsurePropertyBag()
        {
            if (mPropertyBag == null)
            {
                mPropertyBag = GetDictionaryValue<PropertyBagKey, PropertyBagValue>($"{PlatformArea.Ingress}.{PlatformProperty.PropertyBag}") ?? new Dictionary<PropertyBagKey, PropertyBagValue>();
            }
        }

        public PlatformArea PlatformSource
        {
            get
            {
                // Stored as the enum member name. A missing key reads back as the enum's zero
                // value, default(PlatformArea).
                return GetValue<PlatformArea>($"{PlatformArea.Ingress}.{PlatformProperty.PlatformSource}");
            }
            set
            {
                SetValue($"{PlatformArea.Ingress}.{PlatformProperty.PlatformSource}", value.ToString());
            }
        }

        public PlatformArea Sender
        {
            get
            {
                return GetValue<PlatformArea>($"{PlatformArea.Ingress}.{PlatformProperty.Sender}");
            }
            set
            {
                SetValue($"{PlatformArea.Ingress}.{PlatformProperty.Sender}", value.ToString());
            }
        }

        public string? Services
        {
            get
            {
                return GetValue($"{PlatformArea.Ingress}.{PlatformProperty.Services}");
            }
            set
            {
                SetValue($"{PlatformArea.Ingress}.{PlatformProperty.Services}", value);
            }
        }

        [JsonConverter(typeof(StringConverter))]
        public TelemetryCategory TelemetryCategory
        {
            // This key is the plain property name with no area prefix, unlike the dotted keys used
            // by the properties above.
            get { return GetValue<TelemetryCategory>(nameof(TelemetryCategory)); }
            set { SetValue(nameof(TelemetryCategory), value.ToString()); }
        }

        public string? SubscriptionFilterKeys
        {
            get { return GetValue(nameof(SubscriptionFilterKeys)); }
            set { SetValue(nameof(SubscriptionFilterKeys), value); }
        }

        public string? SourceMappingKey
        {
            get { return GetValue(nameof(SourceMappingKey)); }
            set { SetValue(nameof(SourceMappingKey), value); }
        }

        public Guid CorrelationId
        {
            // Written in "D" format; a missing or empty value reads back as Guid.Empty.
            get { return GetGuid(nameof(CorrelationId)); }
            set { SetGuid(nameof(CorrelationId), value); }
        }

        public string? SchemaVersion
        {
            get { return GetValue(nameof(SchemaVersion)); }
            set { SetValue(nameof(SchemaVersion), value); }
        }

        public string? DeviceId
        {
            get { return GetValue(nameof(DeviceId)); }
            set { SetValue(nameof(DeviceId), value); }
        }

        [JsonConverter(typeof(StringConverter))]
        public TelemetryForm TelemetryForm
        {
            get { return GetValue<TelemetryForm>(nameof(TelemetryForm)); }
            set { SetValue(nameof(TelemetryForm), value.ToString()); }
        }

        public string? ModelNo
        {
            get { return GetValue(nameof(ModelNo)); }
            set { SetValue(nameof(ModelNo), value); }
        }

        public string? IpAddress
        {
            get { return GetValue(nameof(IpAddress)); }
            set { SetValue(nameof(IpAddress), value); }
        }

        public string? Port
        {
            get { return GetValue(nameof(Port)); }
            set { SetValue(nameof(Port), value); }
        }

        [JsonConverter(typeof(StringConverter))]
        public DataSourceType DataSource
        {
            get { return GetValue<DataSourceType>(nameof(DataSource)); }
            set { SetValue(nameof(DataSource), value.ToString()); }
        }

        public string? Filename
        {
            get { return GetValue(nameof(Filename)); }
            set { SetValue(nameof(Filename), value); }
        }

        public Guid OriginGuid
        {
            get { return GetGuid(nameof(OriginGuid)); }
            set { SetGuid(nameof(OriginGuid), value); }
        }

        public DateTime ReceivedTimeUtc
        {
            get { return GetDateTime(nameof(ReceivedTimeUtc)); }
            set { SetDateTime(nameof(ReceivedTimeUtc), value); }
        }

        public DateTime? EnqueuedTimeUtc
        {
            get { return GetNullableDateTime(nameof(EnqueuedTimeUtc)); }
            set { SetNullableDateTime(nameof(EnqueuedTimeUtc), value); }
        }

        public DateTime? ResubmittedAt
        {
            get { return GetNullableDateTime(nameof(ResubmittedAt)); }
            set { SetNullableDateTime(nameof(ResubmittedAt), value); }
        }

        public string? MessageType
        {
            get { return GetValue(nameof(MessageType)); }
            set { SetValue(nameof(MessageType), value); }
        }

        public string? MessageId
        {
            get { return GetValue(MessageIdPropertyName); }
        }

        public string? EmailFrom
        {
            get { return GetValue(nameof(EmailFrom)); }
            set { SetValue(nameof(EmailFrom), value); }
        }

        public string? SerialNumber
        {
            get { return GetValue(nameof(SerialNumber)); }
            set { SetValue(nameof(SerialNumber), value); }
        }

        public string? Application
        {
            get { return GetValue(nameof(Application)); }
            set { SetValue(nameof(Application), value); }
        }

        public string? AccountId
        {
            get { return GetValue(nameof(AccountId)); }
            set { SetValue(nameof(AccountId), value); }
        }

        public int SkipTableStorage
        {
            get { return GetInt(nameof(SkipTableStorage)); }
            set { SetValue(nameof(SkipTableStorage), value.ToString()); }
        }

        public int SkipCosmosStorage
        {
            get { return GetInt(nameof(SkipCosmosStorage)); }
            set { SetValue(nameof(SkipCosmosStorage), value.ToString()); }
        }

        public Guid RequestId
        {
            get { return GetGuid(nameof(RequestId)); }
            set { SetGuid(nameof(RequestId), value); }
        }

        [JsonConverter(typeof(StringConverter))]
        public LiteConfigRequestType RequestType
        {
            get { return GetValue<LiteConfigRequestType>(nameof(RequestType)); }
            set { SetValue(nameof(RequestType), value.ToString()); }
        }

        [JsonConverter(typeof(StringConverter))]
        public LiteConfigResponseType ResponseType
        {
            get { return GetValue<LiteConfigResponseType>(nameof(ResponseType)); }
            set { SetValue(nameof(ResponseType), value.ToString()); }
        }

        public int FragmentCount
        {
            get { return GetInt(nameof(FragmentCount)); }
            set { SetValue(nameof(FragmentCount), value.ToString()); }
        }
        public int Fragment
        {
            get { return GetInt(nameof(Fragment)); }
            set { SetValue(nameof(Fragment), value.ToString()); }
        }

        public Guid GroupId
        {
            get { return GetGuid(nameof(GroupId)); }
            set { SetGuid(nameof(GroupId), value); }
        }

        public string? SiteId
        {
            get { return GetValue(nameof(SiteId)); }
            set { SetValue(nameof(SiteId), value); }
        }

        public string? DataSourceParentCpId
        {
            get { return GetValue(nameof(DataSourceParentCpId)); }
            set { SetValue(nameof(DataSourceParentCpId), value); }
        }

        public string? DataSourceParentType
        {
            get { return GetValue(nameof(DataSourceParentType)); }
            set { SetValue(nameof(DataSourceParentType), value); }
        }

        [JsonConverter(typeof(StringConverter))]
        public ContextPointCommonSubType ContextPointSubType
        {
            get { return GetValue<ContextPointCommonSubType>(nameof(ContextPointSubType)); }
            set { SetValue(nameof(ContextPointSubType), value.ToString()); }
        }

        public string? System
        {
            get { return GetValue(nameof(System)); }
            set { SetValue(nameof(System), value); }
        }

        public int EnableLimsTelemetryCosmos
        {
            get { return GetInt(nameof(EnableLimsTelemetryCosmos)); }
            set { SetValue(nameof(EnableLimsTelemetryCosmos), value.ToString()); }
        }

        public TelemetryType TelemetryType
        {
            get { return GetValue<TelemetryType>(nameof(TelemetryType)); }
            set { SetValue(nameof(TelemetryType), value.ToString()); }
        }

        public DateTime? ForecastAsOf
        {
            get { return GetNullableDateTime(nameof(ForecastAsOf)); }
            set { SetNullableDateTime(nameof(ForecastAsOf), value); }
        }

        public int SkipIcc
        {
            get { return GetInt(nameof(SkipIcc)); }
            set { SetValue(nameof(SkipIcc), value.ToString()); }
        }

        [JsonIgnore]
        public ICollection<string> Keys
        {
            get
            {
                // Returns the keys of whichever store the constructor assigned, in their stored
                // casing.
                if (mObjectProperties != null)
                {
                    return mObjectProperties.Keys;
                }
                else
                {
                    return mStringProperties.Keys;
                }
            }
        }
        
        public int IsFIProjectMarkedForDelete
        {
            get { return GetInt(nameof(IsFIProjectMarkedForDelete)); }
            set { SetValue(nameof(IsFIProjectMarkedForDelete), value.ToString()); }
        }

        [JsonConverter(typeof(StringConverter))]
        public RequestSourceType SourceType
        {
            get { return GetValue<RequestSourceType>(nameof(SourceType)); }
            set { SetValue(nameof(SourceType), value.ToString()); }
        }

        /// <summary>
        /// Owns a new, empty string dictionary, so writes stay inside this instance until CopyTo is
        /// called.
        /// </summary>
        public IngressProperties()
        {
            mStringProperties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Wraps the caller's dictionary by reference. Every set writes straight into it, and
        /// changes the caller makes are seen on the next read.
        /// </summary>
        public IngressProperties(IDictionary<string, object> attachTo)
        {
            mObjectProperties = attachTo;
        }

        public IngressProperties(IDictionary<string, string> attachTo)
        {
            mStringProperties = attachTo;
        }

        /// <summary>
        /// Attaches first through the chained constructor, then copies from whichever store
        /// copyFrom uses, turning object values into text.
        /// </summary>
        public IngressProperties(IDictionary<string, object> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            if (copyFrom.mObjectProperties != null)
            {
                CopyFrom(copyFrom.mObjectProperties, skipEmpty);
            }
            if (copyFrom.mStringProperties != null)
            {
                CopyFrom(copyFrom.mStringProperties, skipEmpty);
            }
        }

        public IngressProperties(IDictionary<string, string> attachTo, IngressProperties copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            if (copyFrom.mObjectProperties != null)
            {
                CopyFrom(copyFrom.mObjectProperties, skipEmpty);
            }
            if (copyFrom.mStringProperties != null)
            {
                CopyFrom(copyFrom.mStringProperties, skipEmpty);
            }
        }

        /// <summary>
        /// These four overloads attach to one dictionary and fill it from another through CopyFrom.
        /// </summary>
        public IngressProperties(IDictionary<string, object> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, string> attachTo, IDictionary<string, object> copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, object> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        public IngressProperties(IDictionary<string, string> attachTo, IDictionary<string, string> copyFrom, bool skipEmpty = false) : this(attachTo)
        {
            CopyFrom(copyFrom, skipEmpty);
        }

        /// <summary>
        /// Each entry goes through SetValue, so a key already present in a different casing is
        /// overwritten rather than duplicated.
        /// </summary>
        public void CopyFrom(IDictionary<string, object> source, bool skipEmpty = false)
        {
            foreach (var pair in source)
            {
                // A null value is written as null unless skipEmpty is set; in that case the key is
                // left as it was.
                if (pair.Value == null)
                {
                    if (!skipEmpty)
                    {
                        SetValue(pair.Key, null);
                    }
                    continue;
                }

                // Values become their ToString text, so an int 8080 is stored as "8080". With
                // skipEmpty an empty result is skipped.
                var valueAsString = pair.Value.ToString();
                if (!skipEmpty || !String.IsNullOrEmpty(valueAsString))
                {
                    SetValue(pair.Key, valueAsString);
                }
            }
        }

        public void CopyFrom(IDictionary<string, string> source, bool skipEmpty = false)
        {
            foreach (var pair in source)
            {
                // With skipEmpty, both null and "" entries are dropped.
                if (!skipEmpty || !String.IsNullOrEmpty(pair.Value))
                {
                    SetValue(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Writes every key of this instance with its stored casing; a destination entry with the
        /// same key is overwritten.
        /// </summary>
        public void CopyTo(IDictionary<string, string> destination, bool skipEmpty = false)
        {
            foreach (var key in Keys)
            {
                // Values are read through GetValue, so an object store yields text: an int 5 is
                // copied as "5".
                var value = GetValue(key);
                if (!skipEmpty || !String.IsNullOrEmpty(value))
                {
                    destination[key] = value;
                }
            }
        }

        public void CopyTo(IDictionary<string, object> destination, bool skipEmpty = false)
        {
            foreach (var key in Keys)
            {
                // Even into an object dictionary, the copied values are strings and not the
                // original objects.
                var value = GetValue(key);
                if (!skipEmpty || !String.IsNullOrEmpty(value))
                {
                    destination[key] = value;
                }
            }
        }

        /// <summary>
        /// Parses the stored text as a JSON object. Returns null when the key is absent, and also
        /// when the text is the JSON literal null.
        /// </summary>
        protected Dictionary<Key, Value>? GetDictionaryValue<Key, Value>(string name)
        {
            var valueAsString = GetValue(name);
            if (valueAsString != null)
            {
                return JsonConvert.DeserializeObject<Dictionary<Key, Value>>(valueAsString);
            }
            return null;
        }

        protected string? GetValue(string name)
        {
            string? valueAsString = null;

            if (mObjectProperties != null)
            {
                // Makes the lookup ignore case by copying the store into a temporary
                // OrdinalIgnoreCase dictionary on each call. That copy throws if the store holds
                // two keys differing only in case, which SetValue avoids creating.
                var objectProperties = new Dictionary<string, object>(mObjectProperties, StringComparer.OrdinalIgnoreCase);
                // A key that is present with a null value reads the same as a missing key.
                if (!objectProperties.TryGetValue(name, out var value) || value == null)
                {
                    return null;
                }
                return value.ToString();
            }

            // Uses the same case-insensitive copy for the string store; TryGetValue leaves
            // valueAsString null when nothing matches.
            var stringProperties = new Dictionary<string, string>(mStringProperties, StringComparer.OrdinalIgnoreCase);
            stringProperties.TryGetValue(name, out valueAsString);
            return valueAsString;
        }

        protected T GetValue<T>(string name) where T : struct
        {
            var valueAsString = GetValue(name);
            if (valueAsString == null) return default(T);
            // T must be an enum type. The text parses by member name or numeric text, so "Ingress"
            // becomes PlatformArea.Ingress. A missing value gives default(T), and text matching no
            // member makes Enum.Parse throw.
            return (T)Enum.Parse(typeof(T), valueAsString);
        }

        protected T? GetNullableValue<T>(string name) where T : struct
        {
            var valueAsString = GetValue(name);
            if (valueAsString == null) return null;
            // Same parse as GetValue<T>, but a missing value gives null instead of the zero
            // member.
            return (T)Enum.Parse(typeof(T), valueAsString);
        }

        protected int GetInt(string name)
        {
            int number;
            // TryParse leaves number at 0 for null or non-numeric text, so "1" returns 1 while
            // "yes" or a missing key returns 0.
            Int32.TryParse(GetValue(name), out number);
            return number;
        }

        /// <summary>
        /// The key must be present, because a null text makes DateTime.Parse throw
        /// ArgumentNullException.
        /// </summary>
        protected DateTime GetDateTime(string name)
        {
            // The Kind carried by the round-trip "o" text is kept. For example,
            // "2020-01-02T03:04:05.0000000Z" is parsed with the invariant culture and comes back as UTC.
            return DateTime.Parse(GetValue(name)!, global::System.Globalization.CultureInfo.InvariantCulture, global::System.Globalization.DateTimeStyles.RoundtripKind);
        }

        protected DateTime? GetNullableDateTime(string name)
        {
            var stringValue = GetValue(name);
            // Both a missing key and an empty string read as null; other text parses with the same
            // round-trip rules as GetDateTime.
            if (string.IsNullOrEmpty(stringValue))
            {
                return null;
            }

            return DateTime.Parse(stringValue, global::System.Globalization.CultureInfo.InvariantCulture, global::System.Globalization.DateTimeStyles.RoundtripKind);
        }

        protected Guid GetGuid(string name)
        {
            var valueAsString = GetValue(name);
            // Malformed non-empty text makes Guid.Parse throw FormatException.
            if (String.IsNullOrEmpty(valueAsString)) return Guid.Empty;
            else return Guid.Parse(valueAsString);
        }

        /// <summary>
        /// Writes reuse the casing of an existing key that matches ignoring case, as reads ignore
        /// case. Setting "deviceid" when "DeviceId" already exists updates "DeviceId".
        /// </summary>
        protected void SetValue(string name, string? value)
        {
            if (mObjectProperties != null)
            {
                mObjectProperties[FindExistingKey(mObjectProperties.Keys, name)] = value;
            }
            else
            {
                mStringProperties[FindExistingKey(mStringProperties.Keys, name)] = value;
            }
        }

        /// <summary>
        /// Chooses the key to write: the exact name when present, otherwise the first stored key
        /// equal ignoring case, otherwise the name itself as a new key. With keys {"Port"}, "PORT"
        /// maps to "Port", while "Filename" is added as given.
        /// </summary>
        private static string FindExistingKey(ICollection<string> keys, string name)
        {
            // An exact match returns at once, skipping the scan when the casing already agrees.
            if (keys.Contains(name))
            {
                return name;
            }
            foreach (var key in keys)
            {
                if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return key;
                }
            }
            return name;
        }

        protected void SetDateTime(string name, DateTime value)
        {
            // Round-trip "o" text keeps the Kind and full tick precision, so GetDateTime restores
            // the same value. A Local value carries its offset in the text.
            var valueAsString = value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture);                            // iso8601 ISO 8601 <- STANDARD

            SetValue(name, valueAsString);
        }

        protected void SetNullableDateTime(string name, DateTime? value)
        {
            string? valueAsString = null;
            // A null value stores null under the key rather than removing the key.
            if (value.HasValue)
                valueAsString = value.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture);
            SetValue(name, valueAsString);
        }

        /// <summary>
        /// A value is stored as the struct's ToString text, which for an enum is its member name,
        /// so GetNullableValue can parse it back.
        /// </summary>
        protected void SetNullableValue<T>(string name, T? value) where T : struct
        {
            if (value.HasValue)
            {
                SetValue(name, value.Value.ToString());
            }
            else
            {
                SetValue(name, null);
            }
        }

        protected void SetGuid(string name, Guid value)
        {
            // "D" gives 32 lowercase hex digits in hyphenated groups, a form that Guid.Parse in
            // GetGuid accepts.
            SetValue(name, value.ToString("D"));
        }
    }
}
