/*
 * Model wrapper over the entity that maps a flow meter to a measurement instance.
 */
using Bratero.IndustrialPlatform.Library.Entity.WaterFlowIntelligence;

namespace Bratero.IndustrialPlatform.Library.Model.WaterFlowIntelligence
{
    public class FlowMeterInfoMeasurementInstanceMap : FlowMeterInfoMeasurementInstanceMapEntity
    {
        public FlowMeterInfoMeasurementInstanceMap()
        {

        }

        /// <summary>
        /// The base receives measurementInstanceId first and flowMeterInfoId second, the reverse of
        /// this constructor's parameter order.
        /// </summary>
        public FlowMeterInfoMeasurementInstanceMap(long flowMeterInfoId, long measurementInstanceId, bool isActive)
            : base(measurementInstanceId, flowMeterInfoId, isActive)
        {
        }
    }
}
