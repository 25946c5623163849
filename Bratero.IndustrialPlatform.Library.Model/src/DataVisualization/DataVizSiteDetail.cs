using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Data Viz Site Detail.
/// </summary>
public class DataVizSiteDetail
{
    /// <summary>
    /// Pairs a site with one datasource row for site-to-site graph data.
    /// </summary>
    public Site Site { get; set; }

    public DataVizDatasourceMini DataVizDatasourceMini { get; set; }

    public DataVizSiteDetail(Site site, DataVizDatasourceMini mini)
    {
        Site = site;
        DataVizDatasourceMini = mini;
    }

    /// <summary>
    /// Leaves both members null.
    /// </summary>
    public DataVizSiteDetail()
    { }
}
