/*
 * Carries one measurement's chart axis settings: the optional Stui pair, measure name, source,
 * scale type, optional bounds and increment, and a conversion unit that starts as an empty string.
 */
using Bratero.CorePlatform.Library.Base.Chart;
using Bratero.CorePlatform.Library.Base.Measurement;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) for Scale Config.
/// </summary>
public class MeasurementChartScaleConfig
{
    public long MeasurementId { get; set; }
    public short? StuiTypeId { get; set; }
    public int? StuiId { get; set; }
    public string? MeasureName { get; set; }
    public MeasurementSource MeasurementSource { get; set; }
    public ChartScaleType ChartScaleType { get; set; }
    /// <summary>
    /// Each of these may be null, and nothing here checks that AxisLow lies below AxisHigh.
    /// </summary>
    public double? AxisLow { get; set; }
    public double? AxisHigh { get; set; }
    public double? AxisIncrement { get; set; }
    public string ConversionUnit { get; set; } = "";
}
