/*
 * Subclass of the lite limit entity that adds nothing of its own and only forwards a lower and
 * higher limit and an optional validity window to the base.
 */
using Bratero.CorePlatform.Library.Entity.Limits;
using System;

namespace Bratero.CorePlatform.Library.Model.Limits
{
    public class DvAssetLimitLite : AssetLimitBaseLiteEntity
    {
        public DvAssetLimitLite() : base() { }


        public DvAssetLimitLite(double? lowerLimit, double? higherLimit, DateTime? startOn, DateTime? endOn) : base(lowerLimit, higherLimit, startOn, endOn)
        {
        }        
    }
}
