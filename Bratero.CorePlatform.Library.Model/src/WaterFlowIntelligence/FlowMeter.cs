/*
 * Flow meter model adding a list of info records to its entity; the list stays null until
 * assigned, since neither constructor fills it.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.WaterFlowIntelligence;

namespace Bratero.CorePlatform.Library.Model.WaterFlowIntelligence
{
    public class FlowMeter : FlowMeterEntity
    {
        public FlowMeter()
        {
        }

        public FlowMeter(long flowMeterId, string manufacturer, string modelNumber)
            : base(flowMeterId, manufacturer, modelNumber)
        {
        }

        public List<FlowMeterInfo> FlowMeterInfos { get; set; }
    }
}
