/*
 * Holds the detail settings used by ConfigInput and ConfigOutput entries: naming, device and
 * sample-point links, limits, set point, min and max, scaling values and signal typing. The
 * constructor fills Limits and ContextIdentifier with new objects, so both are non-null by
 * default. Every nullable number and flag starts null.
 */
using Bratero.CorePlatform.Library.Base.Configuration;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ConfigItem
    {
        public string FriendlyName { get; set; }
        public int? DeviceId { get; set; }
        public string DeviceName { get; set; }
        public string DeviceTag { get; set; }
        public int? SamplePointId { get; set; }
        public string ControlSignal { get; set; }
        public Limit Limits { get; set; }
        public Identifier ContextIdentifier { get; set; }
        public double? SetPoint { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public float? Kfactor { get; set; }
        public float? VolumePerContact { get; set; }
        public SignalType SignalType { get; set; }
        public AnalogInputElectricalType AnalogInputElectricalType { get; set; }
        /// <summary>
        /// Both scale ends are nullable, so an unset scale is null rather than zero.
        /// </summary>
        public double? LowScaleValue { get; set; }
        public double? HighScaleValue { get; set; }
        public bool? TriggerType { get; set; }

        public ConfigItem()
        {
            Limits = new Limit();
            ContextIdentifier = new Identifier();
        }
    }
}
