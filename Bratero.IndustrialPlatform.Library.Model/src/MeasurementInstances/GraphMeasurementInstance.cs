/*
 * Describes one measurement instance drawn on a chart: account and site, which overlay lines to
 * show, color, axis range, forecast settings and scale type. GraphParams holds a list of these.
 */
using Bratero.CorePlatform.Library.Base.Chart;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class GraphMeasurementInstance
{
    public long    MeasurementIntanceId    { get; set; }
    public long    CorporateAccountId      { get; set; }
    public string  CorporateAccountName    { get; set; }
    /// <summary>
    /// Starts as an empty string rather than null, so it can be read without a null check when no
    /// conversion unit is given.
    /// </summary>
    public string  ConversionUnit          { get; set; } = "";
    public long    SiteId                  { get; set; }
    public bool    IsStdLine               { get; set; }
    public bool    IsAvgLine               { get; set; }
    public bool    IsLimitLine             { get; set; }
    public bool    IsLinearRegressionLine  { get; set; }
    /// <summary>
    /// Newtonsoft.Json skips this property both when writing and when reading, so a value in
    /// incoming JSON never reaches it.
    /// </summary>
    [JsonIgnore]
    public string   DocumentLevel          { get; set; }
    public string  DisplayStatus           { get; set; }
    public string  ParameterType           { get; set; }
    public string  LineColor               { get; set; }
    public bool?   IsEnableMarker          { get; set; } = false;
    public bool?   IncludeAdditionalData   { get; set; } = false;
    public int?    ForecastPeriod          { get; set; }
    /// <summary>
    /// Starts as true, so JSON that omits the field still asks for data continuity.
    /// </summary>
    public bool    IsDataContinuityRequired    { get; set; } = true;
    public double? AxisLow                 { get; set; }
    public double? AxisHigh                { get; set; }
    public double? AxisIncrement           { get; set; }
    public int?    RepositionIndex         { get; set; }
    /// <summary>
    /// When this is not null, GraphParams.MeasurementInstances keeps the entry even if its
    /// MeasurementIntanceId repeats another entry's.
    /// </summary>
    public ForecastMeasurement ForecastMeasurement { get; set; }
    public ChartScaleType ChartScaleType { get; set; }
}
