namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) for Data Viz Chart Scale Configuration.
/// </summary>
public class DataVizChartScaleConfig
{
    /// <summary>
    /// Both members are nullable. Callers must handle a null list as well as an empty one.
    /// </summary>
    public string? Id { get; set; }
    public List<MeasurementChartScaleConfig>? MeasurementChartScaleConfigs { get; set; }
}
