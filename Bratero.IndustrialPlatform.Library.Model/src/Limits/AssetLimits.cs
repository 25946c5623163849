/*
 * Bundles an asset context point's type ids with its per-point limits and measurement data; both
 * lists stay null after the constructor, so assign them before iterating.
 */
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class AssetLimits
  {
    public long AssetContextPointId { get; set; }

    public int AssetContextPointTypeId { get; set; }

    public int AssetContextPointSubTypeId { get; set; }

    public int SystemContextPointSubTypeId { get; set; }

    public List<ContextPointLimit> ContextPointLimits { get; set; }

    public List<ContextPointMeasurementData> ContextPointMeasurementData { get; set; }

    public AssetLimits() { }
  }
}
