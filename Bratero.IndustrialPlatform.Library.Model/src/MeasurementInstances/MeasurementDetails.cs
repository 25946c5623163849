/*
 * Lists measurement points together with a date range, a unit string and an hourly-filter flag.
 * Each point is a friendly name, an instance id and a list of aggregation type codes stored as
 * long.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class MeasurementDetails
{
    public List<MeasurementPoint> measurementPoints { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public string UnitOfMeasurement { get; set; }
    public bool IsHourlyFilter { get; set; }
}

public class MeasurementPoint
{
    public string FriendlyName { get; set; }
    public long MeasurementInstanceId { get; set; }
    public List<long> AggregationType { get; set; }
}
