/*
 * Pairs an aggregation filter and its condition with the timestamps that filter rejected; it is a
 * settable holder with no logic.
 */
using System;
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class AggregationFilterRejection
    {
        public AggregationFilter FilterId { get; set; }
        public AggregationFilterCondition AggregationFilterCondition { get; set; }
        public List<DateTime> RejectedTimeStamps { get; set; }

        public AggregationFilterRejection() { }
    }
}
