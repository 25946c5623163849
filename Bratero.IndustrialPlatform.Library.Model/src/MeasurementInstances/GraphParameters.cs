namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

/// <summary>
/// Chart request wrapper; GraphParams is created up front so callers can set its members without a
/// null check.
/// </summary>
public class GraphParameters
{
    public Chart   ChartType            { get; set; }
    public int?    AggregationFrequency { get; set; }
    public GraphParams GraphParams      { get; set; } = new GraphParams();
}
