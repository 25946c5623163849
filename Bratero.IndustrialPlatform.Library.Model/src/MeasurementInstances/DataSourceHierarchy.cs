/*
 * Bundles a Datasource with its ContextPoint sequence and a Site. The sequence is an IEnumerable,
 * so a lazy query reruns each time it is enumerated.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class DataSourceHierarchy
{
    public Datasource DataSource { get; set; }
    public IEnumerable<ContextPoint> ContextPointHierarchy { get; set; }
    public Site SiteDetail { get; set; }
}
