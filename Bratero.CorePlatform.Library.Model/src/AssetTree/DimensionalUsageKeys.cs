/*
 * Describes how one dimensional usage key is converted: its unit type, where conversion is located
 * (assembly, source, namespace prefix), its sub-units, and the default sub-unit names for US and
 * metric.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.UnitConversion;

namespace Bratero.CorePlatform.Library.Model.AssetTree
{
    public class DimensionalUsageKeys
    {
        public string DimensionalUsageKey { get; set; }
        public string UnitType { get; set; }
        public string AssemblyName { get; set; }
        public string ConversionSource { get; set; }
        public string NamespacePrefix { get; set; }
        public List<DimensionalSubUnit> SubUnits { get; set; }
        public string DefaultSubUnitUS { get; set; }
        public string DefaultSubUnitMetric { get; set; }
    }
}
