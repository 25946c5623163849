/*
 * Model type over AssetLimitBaseLiteEntity that adds no members; both constructors just pass their
 * arguments to the base.
 */
using System;
using Bratero.CorePlatform.Library.Entity.Limits;


namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class AssetLimitBaseLite : AssetLimitBaseLiteEntity
  {
    public AssetLimitBaseLite() : base() { }

    public AssetLimitBaseLite(Double? lowerLimit, Double? higherLimit, DateTime? startOn, DateTime? endOn) :
        base(lowerLimit, higherLimit, startOn, endOn) { }
  }
}
