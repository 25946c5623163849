/*
 * Collects AggregatedMeasurementPoint results for one start and end date, with a single
 * unit-of-measurement string for the whole set.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class MeasurementAggregates
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public List<AggregatedMeasurementPoint> AggregatedMeasurementPoints { get; set; }
    public string UnitOfMeasurement { get; set; }
}
