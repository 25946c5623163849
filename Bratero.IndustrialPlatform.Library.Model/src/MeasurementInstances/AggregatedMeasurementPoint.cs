/*
 * Holds one aggregated result for a measurement instance: its identifiers, a Statistic value and a
 * list of DimensionalSubUnit entries. MeasurementAggregates collects these in
 * AggregatedMeasurementPoints for one start and end date.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class AggregatedMeasurementPoint
    {
        public string MeasurementName { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long MeasurementId { get; set; }
        public int InstanceId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public Statistic Statistic { get; set; }
        public List<DimensionalSubUnit> DimensionalSubUnits { get; set; }
    }
}
