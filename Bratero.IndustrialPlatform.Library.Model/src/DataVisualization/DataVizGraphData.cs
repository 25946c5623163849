using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Set of Graph data.
/// </summary>
public class DataVizGraphData
{
    /// <summary>
    /// The list of temporal numeric collections
    /// </summary>
    public List<TemporalNumericCollection> GraphData { get; set; }

    /// <summary> 
    /// Holds the Excel Data for Download.
    /// </summary>
    public DataDownloadXtab ExcelData { get; set; }
}
