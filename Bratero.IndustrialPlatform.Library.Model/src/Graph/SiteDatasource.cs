/*
 * Extends Site with two lists of data sources, one grouped under string keys and one of context
 * point data sources. Both lists start empty rather than null, so callers can add to them
 * directly.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteDatasource : Site
    {
        public List<KeyValuePair<string, List<Datasource>>> SiteDatasources { get; set; } = new List<KeyValuePair<string, List<Datasource>>>();
        public List<ContextPointDataSource> DagDatasourceList { get; set; } = new List<ContextPointDataSource>();

        public SiteDatasource()
        { }
    }

}
