/*
 * Trend chart layout: lists of measurement instance ids for the left axis, the right axis and
 * undisplayed entries, plus a ChartType.
 */
using Bratero.CorePlatform.Library.Base.Chart;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class TrendReposition
{
    public List<long> LeftAxisMeasurementInstanceIds { get; set; }
    public List<long> RightAxisMeasurementInstanceIds { get; set; }
    public List<long> UndisplayedMeasurementInstanceIds { get; set; }
    public ChartType TrendChartType { get; set; }
}
