 /*
  * Pairs a core data source with the list of assets linked to it.
  */
 #nullable enable
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DataSourceLinkage: Bratero.CorePlatform.Library.Model.Graph.DataSource
{
    public List<Asset> Assets { get; set; } = null!;

}
