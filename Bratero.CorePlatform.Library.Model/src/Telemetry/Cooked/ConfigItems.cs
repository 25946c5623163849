/*
 * Describes one configured signal point as a data contract. It covers product and device naming,
 * alarm thresholds in high and low orange, red and yellow bands with their notify flags, scaling
 * and signal settings, sample point and device identifiers, and control settings.
 */
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Configuration;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class ConfigItems
    {
        [DataMember(EmitDefaultValue = false)]
        public string ProductName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string FriendlyName { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public string DeviceName { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public string DeviceTag { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public string ControlSignal { get; set; }

        /// <summary>
        /// The alarm and notify members use a plain DataMember without EmitDefaultValue false, so
        /// they are written even when null, while most other members are skipped when they hold
        /// their default.
        /// </summary>
        [DataMember]
        public double? AlarmSettingHighOrange { get; set; }

        [DataMember]
        public double? AlarmSettingHighRed { get; set; }

        [DataMember]
        public bool? NotifyHighRed { get; set; }

        [DataMember]
        public double? AlarmSettingLowOrange { get; set; }

        [DataMember]
        public double? AlarmSettingLowRed { get; set; }

        [DataMember]
        public bool? NotifyLowRed { get; set; }

        [DataMember]
        public double? AlarmSettingHighYellow { get; set; }

        [DataMember]
        public bool? NotifyHighYellow { get; set; }

        [DataMember]
        public double? AlarmSettingLowYellow { get; set; }

        [DataMember]
        public bool? NotifyLowYellow { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public double? Metallurgy { get; set; }

        /// <summary>
        /// IsOutput is a non-nullable bool with EmitDefaultValue false, so false is omitted and
        /// only true is written; a reader treats a missing value as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsOutput { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int? SamplePointId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public int? DeviceId { get; set; }

        /// <summary>
        /// These two enum members are likewise omitted when they hold the zero value of their enum.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AnalogInputElectricalType AnalogInputElectricalType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SignalType SignalType { get; set; }

        /// <summary>
        /// Kfactor and VolumePerContact are single-precision floats, unlike the double-valued scale
        /// and alarm settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public float? Kfactor { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float? VolumePerContact { get; set; }

        /// <summary>
        /// TriggerType is a nullable bool, so null is omitted but false is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? TriggerType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? LowScaleValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? HighScaleValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? SamplePointAssetTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? SamplePointPortTypeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? SetPoint { get; set; }
        /// <summary>
        /// ContextIdentifier is used for all Known Sensors
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Identifier ContextIdentifier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlRange { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? ControlMethod { get; set; }
    }
}
