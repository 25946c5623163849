/*
 * Extends ContextPoint with data source lists grouped under string keys; because it is a list of
 * pairs, repeated keys are allowed, and it starts empty.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointDataSource : ContextPoint
    {
        public List<KeyValuePair<string, List<Datasource>>> Datasources { get; set; } = new List<KeyValuePair<string, List<Datasource>>>();
    }
}
