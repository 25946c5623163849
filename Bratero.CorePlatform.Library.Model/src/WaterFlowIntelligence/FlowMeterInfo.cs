/*
 * Flow meter configuration model adding a measurement instance id, a back reference to its meter,
 * a temperature sub-unit and a unit symbol to its entity. The shorter constructor chains to the
 * longer one with measurement instance id 0, and the longer one passes the rest to the base.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Entity.WaterFlowIntelligence;

namespace Bratero.CorePlatform.Library.Model.WaterFlowIntelligence
{
    public class FlowMeterInfo : FlowMeterInfoEntity
    {
        public FlowMeterInfo()
        {
        }

        /// <summary>
        /// For callers with no measurement instance; MeasurementInstanceId ends up 0.
        /// </summary>
        public FlowMeterInfo(long flowMeterInfoId, long flowMeterId, int flowMeterTypeId, string pipeSize, string code,
            double kfactor, string kfactorUnit, int kfactorEditTypeId, string ddlRange, string displayName,
            double? highValueMin, double? highValueMax, double lowValue, double highValue, double inputMin,
            double inputMax, double offset)
            : this(flowMeterInfoId, flowMeterId, flowMeterTypeId, pipeSize, code, kfactor, kfactorUnit,
            kfactorEditTypeId, ddlRange, displayName, highValueMin, highValueMax, lowValue, highValue, inputMin,
                inputMax, offset, 0)
        {
        }

        /// <summary>
        /// Sets only MeasurementInstanceId itself; FlowMeter, TemperatureSubUnit and UnitSymbol
        /// stay null or default until assigned.
        /// </summary>
        public FlowMeterInfo(long flowMeterInfoId, long flowMeterId, int flowMeterTypeId, string pipeSize, string code,
            double kfactor, string kfactorUnit, int kfactorEditTypeId, string DdlRange, string displayName,
            double? highValueMin, double? highValueMax, double lowValue, double highValue, double inputMin,
            double inputMax, double offset, long measurementInstanceId):
            base(flowMeterInfoId, flowMeterId, flowMeterTypeId, pipeSize, code, kfactor, kfactorUnit,
            kfactorEditTypeId, DdlRange, displayName, highValueMin, highValueMax, lowValue, highValue, inputMin,
                inputMax, offset)
        {
            MeasurementInstanceId = measurementInstanceId;
        }

        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Not set by either constructor; callers link the parent meter after building.
        /// </summary>
        public FlowMeter FlowMeter { get; set; }

        public TemperatureSubUnit TemperatureSubUnit { get; set; }

        public string UnitSymbol { get; set; }
    }
}
