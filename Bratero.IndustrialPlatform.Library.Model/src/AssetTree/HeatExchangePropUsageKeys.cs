/*
 * Describes one design property entry with a name, key, sort order and dimensional usage key, plus
 * a control type for the unit, the process side and the cooling water side.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.WaterServices.Omni;
using Bratero.CorePlatform.Library.Model.AssetTree;

namespace Bratero.IndustrialPlatform.Library.Model.AssetTree;

public class HeatExchangePropUsageKeys
{
    public string PropertyName { get; set; }
    public string PropertyKey { get; set; }
    public int Order { get; set; }
    public string DimensionalUsageKey { get; set; }
    public OmniAssetDesignPropControlType UnitcontrolType { get; set; }
    public OmniAssetDesignPropControlType ProcessSideControlType { get; set; }
    public OmniAssetDesignPropControlType CoolingWaterSideControlType { get; set; }
    /// <summary>
    /// The process side keeps a list of design values, while the cooling water side keeps a single
    /// string.
    /// </summary>
    public List<DimensionalDesignValue> ProcessSides { get; set; }
    public string CoolingWaterSide { get; set; }
    public string UnitcontrolText { get; set; }
}
