/*
 * Describes a unit or species with its default sub-unit names for the US and metric systems and
 * the list of sub-units it offers.
 */
using Bratero.CorePlatform.Library.Model.UnitConversion;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.FinancialImpact
{
    public class DimensionalUnit
    {
        public string VelrirelNumericsUnitOrSpecies { get; set; }

        public string DefaultSubUnitUS { get; set; }

        public string DefaultSubUnitMetric { get; set; }

        /// <summary>
        /// System.Text.Json writes SubUnits after members with a lower order value, and unordered
        /// members count as 0.
        /// </summary>
        [JsonPropertyOrder(4)]
        public List<DimensionalSubUnit> SubUnits { get; set; }
    }
}
