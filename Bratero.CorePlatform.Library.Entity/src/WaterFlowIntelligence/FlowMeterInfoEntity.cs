/*
 * Holds the settings of one flow meter entry: its meter type, pipe size, code, Kfactor with its
 * unit and edit type, display name, and numeric limits for values, input and offset. The
 * constructor casts the two integer type ids to their enums and copies every other argument
 * unchanged. No relation between the limits is checked, such as InputMin being below InputMax.
 */
using Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;
using System;

namespace Bratero.CorePlatform.Library.Entity.WaterFlowIntelligence
{
    public class FlowMeterInfoEntity
    {
        public long FlowMeterInfoId { get; set; }
        public long FlowMeterId { get; set; }
        /// <summary>
        /// Because the setter is private, only the long constructor can set this. After the empty
        /// constructor it holds the enum's default value 0.
        /// </summary>
        public FlowMeterType FlowMeterType { get; private set; }
        public String FlowMeterTypeToString
        {
            // Computed on each read, so it always follows FlowMeterType. An undefined value such
            // as 12 gives its digits, "12".
            get { return FlowMeterType.ToString(); }
        }
        public string PipeSize { get; set; }
        public string Code { get; set; }
        public double Kfactor { get; set; }
        public string KfactorUnit { get; set; }
        public KfactorEditType KfactorEditType { get; set; }
        public string DdlRange { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Only these two limits are nullable. LowValue and HighValue always hold a number, which
        /// is 0 if never set.
        /// </summary>
        public double? HighValueMin { get; set; }
        public double? HighValueMax { get; set; }
        public double LowValue { get; set; }
        public double HighValue { get; set; }
        public double InputMin { get; set; }
        public double InputMax { get; set; }
        public double Offset { get; set; }

        public FlowMeterInfoEntity()
        { }

        public FlowMeterInfoEntity
            (
            long flowMeterInfoId,
            long flowMeterId,
            int flowMeterTypeId,
            string pipeSize,
            string code,
            double kfactor,
            string kfactorUnit,
            int kfactorEditTypeId,
            string ddlRange,
            string displayName,
            double? highValueMin,
            double? highValueMax,
            double lowValue,
            double highValue,
            double inputMin,
            double inputMax,
            double offset
            )
        {
            FlowMeterType = (FlowMeterType)flowMeterTypeId;
            KfactorEditType = (KfactorEditType)kfactorEditTypeId;

            FlowMeterInfoId = flowMeterInfoId;
            FlowMeterId = flowMeterId;
            PipeSize = pipeSize;
            Code = code;
            Kfactor = kfactor;
            KfactorUnit = kfactorUnit;
            DdlRange = ddlRange;
            DisplayName = displayName;
            HighValueMin = highValueMin;
            HighValueMax = highValueMax;
            LowValue = lowValue;
            HighValue = highValue;
            InputMin = inputMin;
            InputMax = inputMax;
            Offset = offset;
        }

    }
}
