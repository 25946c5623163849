/*
 * Holds one condenser property's settings: its name and key, sort order, and a DimensionalUsageKey
 * string that matches the field of that name on DimensionalUsageKeys. It also carries control
 * types for the unit and the design value, selectable design values, unit text and a required
 * flag.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.WaterServices.Omni;

namespace Bratero.CorePlatform.Library.Model.AssetTree
{
    public class CondenserPropUsageKeys
    {
        public string PropertyName { get; set; }
        public string PropertyKey { get; set; }
        public int Order { get; set; }
        public string DimensionalUsageKey { get; set; }
        public OmniAssetDesignPropControlType UnitcontrolType { get; set; }
        public OmniAssetDesignPropControlType DesignValueControlType { get; set; }
        public List<DimensionalDesignValue> DesignValues { get; set; }
        public string UnitcontrolText { get; set; }
        public bool IsRequired { get; set; }
    }
}
