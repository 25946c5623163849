/*
 * Groups chart templates under a context point type and sub-type.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization.Templates;

/// <summary>
/// Model (POCO object) of DataVisualizationChartTemplates.
/// </summary>
public class DataVisualizationChartTemplates
{
    /// <summary>
    /// Newtonsoft writes and reads this property as "id", not "Name".
    /// </summary>
    [JsonProperty(PropertyName = "id")]
    public string Name { get; set; }
    public long ContextPointSubTypeId { get; set; }
    public int ContextPointTypeId { get; set; }
    public  List<ChartTemplate> ChartTemplates { get; set; }
}
