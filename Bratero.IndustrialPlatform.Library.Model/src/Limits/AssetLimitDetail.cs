/*
 * Pairs one asset context point id with its limit details and data sources; both lists start null.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class AssetLimitDetail
  {
    public long AssetCpId { get; set; }

    public List<LimitDetail> LimitDetails { get; set; }

    public List<DataSourceDetail> DataSources { get; set; }
  }


}
