/*
 * Holds cooked-message metadata: a MsgMeta block filled from ingress properties, plus numeric
 * context-point ids. Both constructors copy DataSource, DeviceId, Filename, TelemetryForm and
 * ModelNo from IngressProperties, take the telemetry type and queue name as arguments, and derive
 * SerialNumber with a fallback to DeviceId. The longer constructor also records raw GUID text and,
 * when an SUUConfig is given, its software-upgrade fields, turning nulls into empty strings.
 * Neither constructor sets the id properties.
 */
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Meta
    {
        /// <summary>
        /// Initialized inline, so every constructor can assign its fields without a null check.
        /// </summary>
        [DataMember]
        public MsgMeta MsgMeta { get; set; } = new MsgMeta();

        public Meta() { }

        public Meta(IngressProperties ingressProps,
                    TelemetryType telemetryType,
                    string ingestionQueueName)
        {
            this.MsgMeta.DataSource = ingressProps.DataSource;
            this.MsgMeta.DeviceId = ingressProps.DeviceId;
            // An empty or missing serial number falls back to DeviceId: SerialNumber "" with
            // DeviceId "D1" gives "D1".
            this.MsgMeta.SerialNumber = string.IsNullOrEmpty(ingressProps.SerialNumber) ? ingressProps.DeviceId : ingressProps.SerialNumber;
            this.MsgMeta.Filename = ingressProps.Filename;
            this.MsgMeta.IngestionQueueName = ingestionQueueName;
            this.MsgMeta.TelemetryForm = ingressProps.TelemetryForm;
            this.MsgMeta.TelemetryType = telemetryType;
            this.MsgMeta.CollectorModelNo = ingressProps.ModelNo;
        }

        public Meta(IngressProperties ingressProps,
                    TelemetryType telemetryType,
                    string ingestionQueueName,
                    string serialNumber,
                    string rawGuid,
                    string cpParentSubTypeRawGuid,
                    SUUConfig suuConfig)
        {
            this.MsgMeta.DataSource = ingressProps.DataSource;
            this.MsgMeta.DeviceId = ingressProps.DeviceId;
            // A non-empty serialNumber argument wins; otherwise the short constructor's rule
            // applies. With argument null, ingress SerialNumber "S9" and DeviceId "D1", the result
            // is "S9".
            this.MsgMeta.SerialNumber = !string.IsNullOrEmpty(serialNumber)
                ? serialNumber
                : string.IsNullOrEmpty(ingressProps.SerialNumber)
                    ? ingressProps.DeviceId
                    : ingressProps.SerialNumber;
            this.MsgMeta.Filename = ingressProps.Filename;
            this.MsgMeta.IngestionQueueName = ingestionQueueName;
            this.MsgMeta.TelemetryForm = ingressProps.TelemetryForm;
            this.MsgMeta.TelemetryType = telemetryType;
            this.MsgMeta.CollectorModelNo = ingressProps.ModelNo;
            // Null arguments become empty strings, so these two fields are never null after this
            // constructor.
            this.MsgMeta.RawGuid = rawGuid ?? string.Empty;
            this.MsgMeta.CpParentSubTypeRawGuid = cpParentSubTypeRawGuid ?? string.Empty;
            // Without an SUUConfig, the software-upgrade fields keep their null defaults.
            if (suuConfig != null)
            {
                this.MsgMeta.SwVersion = suuConfig.SwVersion ?? string.Empty;
                this.MsgMeta.RepoLocation = suuConfig.RepoLocation ?? string.Empty;
                this.MsgMeta.SwUpgradeStatus = suuConfig.SwUpgradeStatus ?? string.Empty;
                this.MsgMeta.SwUpgradeState = suuConfig.SwUpgradeState ?? string.Empty;
                this.MsgMeta.SwUpgradeFailureReason = suuConfig.SwUpgradeFailureReason ?? string.Empty;
                this.MsgMeta.SwPackageName = suuConfig.SwPackageName ?? string.Empty;
                this.MsgMeta.RemoteConfiguratorUri = suuConfig.RemoteConfiguratorUri ?? string.Empty;
            }
        }
        [DataMember]
        public long CpId { get; set; }

        [DataMember]
        public long DataSourceCpId { get; set; }

        [DataMember]
        public long SiteCpId { get; set; }

        [DataMember]
        public long CorporateAccountCpId { get; set; }

        /// <summary>
        /// The nullable ids are left out of the data contract output while null; the non-nullable
        /// ids above always appear, even as 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public long? PortCpId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long? AssetCpId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long? SystemCpId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public long? DagId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public long? AccountCpId { get; set; }
    }
}
