/*
 * Groups a forecast's Accuracy, Confidence and Interval. When a GraphMeasurementInstance carries
 * one, GraphParams keeps that entry out of its deduplication.
 */
using Bratero.CorePlatform.Library.Base.Forecast;
using Bratero.CorePlatform.Library.Model.Interval;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class ForecastMeasurement
{
    public Accuracy Accuracy { get; set; }
    public Confidence Confidence { get; set; }
    public Interval Interval { get; set; }
}
