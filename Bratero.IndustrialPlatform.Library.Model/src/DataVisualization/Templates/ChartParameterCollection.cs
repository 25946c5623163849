/*
 * Groups the graph measurement instances to chart for a single context point, identified by its
 * id.
 */
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization.Templates;

/// <summary>
/// Model (POCO object) of ChartParameterCollection.
/// </summary>
public class ChartParameterCollection
{
    public long ContextPointId { get; set; }
    public List<GraphMeasurementInstance> ChartMeasurementInstances { get; set; }
}
