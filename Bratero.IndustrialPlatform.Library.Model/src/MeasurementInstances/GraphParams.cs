/*
 * Carries the inputs for one graph request: site, time window, unit choices, chart-specific
 * options and the measurement instances to plot. Setting MeasurementInstances drops repeated
 * non-forecast instances before storing the list.
 */
using Bratero.CorePlatform.Library.Base.EData;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Telemetry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class GraphParams
{
    /// <summary>
    /// Backing list for MeasurementInstances. It is null until the setter runs, and the getter
    /// returns it directly, so edits made through the getter skip deduplication.
    /// </summary>
    private List<GraphMeasurementInstance> MeasurementInstancesDistinct;
    public long?          SiteId          { get; set; }
    public DateTime       StartOn         { get; set; }
    public DateTime       EndBefore       { get; set; }
    public TimeSpanType   TimeSpan        { get; set; }
    public DefaultSubUnitType? UnitsOfMeasure { get; set; }
    public bool useCustomUOM { get; set; }
    public Histogram Histogram { get; set; }
    public Scatter Scatter { get; set; }
    public SpcChart SpcChart { get; set; }
    public TrendReposition TrendReposition { get; set; }

    public List<GraphMeasurementInstance> MeasurementInstances
    {
        get => MeasurementInstancesDistinct;
        // Assigning a null list throws from Where, and a null element throws on its
        // ForecastMeasurement check. Non-forecast entries keep only the first entry for each id,
        // in first-seen order, and then every forecast entry is appended unfiltered. For example,
        // A(id 1), B(id 1), C(id 2) and F(id 1, forecast) become A, C, F.
        set
        {
            List<GraphMeasurementInstance> x = value.Where(p => p.ForecastMeasurement != null).ToList();
            MeasurementInstancesDistinct = value.Where(p => p.ForecastMeasurement == null).GroupBy(x => x.MeasurementIntanceId).Select(x => x.FirstOrDefault()).ToList();
            MeasurementInstancesDistinct.AddRange(x);
        }
    }
    public int           DataAggregation    { get; set; }
    public bool          DownloadExcel      { get; set; }
    public int?          DataAggregationSsd { get; set; } 
    public bool?         IsDataAggregationContextDiagram { get; set; }
    public Bratero.CorePlatform.Library.Base.Telemetry.ReadingWindowType  ReadingWindowType     { get; set; }
    public bool IsHourlyFilter { get; set; }
    public long AssetCpId { get; set; }
}
