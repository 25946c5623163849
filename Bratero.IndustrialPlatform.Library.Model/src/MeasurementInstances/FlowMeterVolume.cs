/*
 * Holds a volume for one measurement instance along with its latest and preceding timestamps.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class FlowMeterVolume
{
    public long MeasurementInstanceId { get; set; }
    public double Volume { get; set; }
    public DateTime LatestTimeStamp { get; set; }
    public DateTime PrecedingTimeStamp { get; set; }
}
