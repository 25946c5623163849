/*
 * Pairs a dimensional key with the list of sub units that belong to it.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.UnitConversion;

namespace Bratero.IndustrialPlatform.Library.Model.AssetTree;

public class InputDimensionalSubUnitModel
{
    public string DimensionalKey { get; set; }
    public List<DimensionalSubUnit> SubUnits { get; set; }
}
