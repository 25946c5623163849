/*
 * Flat metadata record carried in Meta, describing a message's context-point types, source device
 * and file, queue, telemetry kind, software-upgrade state and user.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Model.Users;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Helper;
using Bratero.CorePlatform.Library.Base.WaterServices;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class MsgMeta
    {
        /// <summary>
        /// The four context-point type fields start as the text "x" rather than null, and neither
        /// Meta constructor assigns them.
        /// </summary>
        public string CpType { get; set; } = "x";

        public string CpSubType { get; set; } = "x";

        public string CpParentType { get; set; } = "x";

        public string CpParentSubType { get; set; } = "x";

        /// <summary>
        /// Meta's longer constructor stores an empty string here instead of null, as it does for
        /// RawGuid.
        /// </summary>
        public string CpParentSubTypeRawGuid { get; set; }

        [JsonConverter(typeof(StringConverter))]
        public TelemetryType TelemetryType { get; set; }

        public string IngestionQueueName { get; set; }

        public string DeviceId { get; set; }

        [JsonConverter(typeof(StringConverter))]
        public TelemetryForm TelemetryForm { get; set; }

        [JsonConverter(typeof(StringConverter))]
        public DataSourceType DataSource { get; set; }

        public string DataSourceGroup { get; set; }

        public string Filename { get; set; }

        public string SerialNumber { get; set; }

        public string SourceMappingKey { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long? ContextPointSubTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long? ParentContextSubTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CollectorModelNo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long? RelatedParentContextPointSubTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ServiceType? ServiceType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RawGuid { get; set; }

        /// <summary>
        /// The software-upgrade fields are filled only by Meta's longer constructor when it
        /// receives an SUUConfig; otherwise they stay null.
        /// </summary>
        public string SwVersion { get; set; }

        public string RepoLocation { get; set; }

        public string SwUpgradeState { get; set; }

        public string SwUpgradeStatus { get; set; }

        public string SwUpgradeFailureReason { get; set; }

        public string SwPackageName { get; set; }

        public string RemoteConfiguratorUri { get; set; }

        /// <summary>
        /// Not set by either Meta constructor, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public UserLight User { get; set; }
    }
}
