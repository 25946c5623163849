/*
 * Reads an embedded JSON map of dimensional usage keys for a named area, then sets each sub-unit's
 * Symbol from the unit converter before returning the configurations.
 */
using System.Reflection;
using Bratero.CorePlatform.Library.Model.AssetTree;
using Newtonsoft.Json;
using Bratero.CorePlatform.Library.UnitConversion;
using Bratero.CorePlatform.Library.Model.UnitConversion;

namespace Bratero.IndustrialPlatform.Library.Model.DimensionalUsageKeys;

public static class DimensionUsageKeyHelper
{
    /// <summary>
    /// Gets the dimensional usage key.
    /// </summary>
    /// <param name="areaName">Name of the area.</param>
    /// <returns></returns>
    public static List<Bratero.CorePlatform.Library.Model.AssetTree.DimensionalUsageKeys> GetDimensionalUsageKeys(string areaName)
    {
        var fileName = $"{areaName}.DimensionalUsageKeysMap";
        DimensionalUsageKeysMap dimensionalUsage = null;
        var thisExe = System.Reflection.Assembly.GetExecutingAssembly();
        // For areaName "Water" in an assembly named X this gives
        // "X.DimensionalUsageKeys.Water.DimensionalUsageKeysMap.json"; an unknown area gives a
        // null stream, and the StreamReader constructor then throws.
        var resourceName = $"{thisExe.GetName().Name}.DimensionalUsageKeys.{fileName}.json";
        using (Stream stream = thisExe.GetManifestResourceStream(resourceName))
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                dimensionalUsage = JsonConvert.DeserializeObject<DimensionalUsageKeysMap>(reader.ReadToEnd());
            }
        }

        foreach(var configuration in dimensionalUsage.Configurations)
        {
            // Scalar unit types skip the symbol lookup, so symbolList stays null and each of their
            // sub-units gets a null Symbol.
            List<DimensionalSubUnit>? symbolList = configuration.UnitType != Definitions.UnitType.Scalar.ToString() ? DimensionalUnitConverter.LoadUnitsSymbol(configuration.UnitType, configuration.ConversionSource, configuration.SubUnits) : null;
            foreach (var subUnit in configuration.SubUnits)
            {
                // Matching is by UnitName; a sub-unit with no match also ends up with a null
                // Symbol, replacing any value read from the JSON.
                subUnit.Symbol = symbolList?.FirstOrDefault(x => x.UnitName == subUnit.UnitName)?.Symbol;
            }
        }
        
        return dimensionalUsage.Configurations;
    }
}
