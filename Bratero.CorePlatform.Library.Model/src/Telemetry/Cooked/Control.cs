/*
 * Holds one control loop's cooked settings as nullable numbers, plus its input and output lists,
 * shaped for data-contract serialization. Each numeric member is nullable and marked
 * EmitDefaultValue = false, so a setting that was never reported stays null and is left out of the
 * serialized form instead of being written as zero. Because the default of double? is null rather
 * than 0, a real reading of 0 is still written: Setpoint = 0 appears in the output, while Setpoint
 * = null does not.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Control
    {
        [DataMember(EmitDefaultValue = false)]
        public double? ControlMethod { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlRange { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? Setpoint { get; set; }

        /// <summary>
        /// Plain DataMember, unlike every other member here: a null Inputs list is still emitted as
        /// a null entry, whereas a null Outputs list further down is dropped.
        /// </summary>
        [DataMember]
        public List<Input> Inputs { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ConcentrationSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? FlowSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? MaximumSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? MinimumSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? PumpSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ConcentrationSettingMax { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ConcentrationSettingMin { get; set; }

        /// <summary>
        /// Hi, Lo, HiHi and LoLo limits are independent values; nothing here enforces an order such
        /// as Lo below Hi, and any mix of values and nulls is accepted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? ControlSettingHi { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlSettingLo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? DosageSetting { get; set; }

        /// <summary>
        /// The pump curve is four separate optional points at 25, 50, 75 and 100 percent, so any
        /// subset of them may be present.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? PumpCurve100pct { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? PumpCurve25pct { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? PumpCurve50pct { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? PumpCurve75pct { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? RateChangeSettingHi { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? RateChangeSettingLo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? Frequency { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? UserEnteredPumpStroke { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? MaximumPumpStroke { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? MinimumPumpStroke { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlSettingLoLo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlSettingHiHi { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? RateChangeSettingHiHi { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? RateChangeSettingLoLo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? SetpointAuto { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? SetpointManual { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlRangeNeg { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? ControlRangePos { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? OverrideSetting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? PIDControlFactors { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? SlaveRatio { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? SpanSetting { get; set; }

        /// <summary>
        /// These ids are int? rather than double? but follow the same rule: only null is omitted,
        /// so an id of 0 is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? ScId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? MeasureId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Output> Outputs { get; set; }

    }
}
