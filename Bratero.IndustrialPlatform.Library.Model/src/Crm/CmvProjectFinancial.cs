/*
 * Builds one category's savings figures for a project from a list of TCO parameter readings. The
 * parameterized constructor uses the category type to pick up to three readings by parameter id: a
 * value reading, a cost reading and an annual-savings-type reading. It then copies their numbers,
 * unit text and currency into the nullable properties. Any reading it does not find leaves its
 * properties null, so callers can tell which figures were supplied. ExpenseSavings,
 * CapatialSavings and Unit are never assigned here, and the parameterless constructor leaves every
 * property at its default.
 */
using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Model.Tco;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    public class CmvProjectFinancial
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Type is set by the parameterized constructor only when the readings list is non-empty.
        /// Otherwise it keeps the enum's default, which is the member with value 0.
        /// </summary>
        [Required]
        public CmvProjectFinancialType Type { get; set; }
        public CurrencyEntity Currency { get; set; }
        /// <summary>
        /// Filled from the cost reading's display value, not its raw numeric value. It stays null
        /// when no cost reading matches the category.
        /// </summary>
        public double? PotentialSavings { get; set; } = null;
        public double? ExpenseSavings { get; set; } = null;
        public double? CapatialSavings { get; set; } = null;
        /// <summary>
        /// Holds the dimensional unit text of the value reading. Newtonsoft skips it when
        /// serializing, so it never appears in JSON output.
        /// </summary>
        [JsonIgnore]
        public string IncomingUnit { get; set; }
        /// <summary>
        /// Stays null when the value reading is missing or its selected sub-unit is named
        /// "Currency". Otherwise it takes the reading's raw numeric value.
        /// </summary>
        public double? UnitValue { get; set; } = null;

        /// <summary>
        /// Marked required, but neither constructor assigns it. Unless set elsewhere, it holds the
        /// enum's default value.
        /// </summary>
        [Required]
        public CmvUnits Unit { get; set; }
        /// <summary>
        /// Nullable, so a missing annual-savings-type reading leaves it null rather than at the
        /// enum's first member.
        /// </summary>
        public CmvAnnualSavingsType? AnnualSavingsType { get; set; }

        public CmvProjectFinancial()
        {
        }

        /// <summary>
        /// A null or empty list skips all work and leaves every property at its default, including
        /// Type. Each reading's ParameterId must be non-null, because Equals is called on it during
        /// matching.
        /// </summary>
        public CmvProjectFinancial(List<TcoParameterReading> eRoiReadings, CmvProjectFinancialType type)
        {
            if (eRoiReadings != null && eRoiReadings.Any())
            {
                // These start as null. A category with no id for one of them, or no matching
                // reading, leaves that local null, and the steps after the switch then skip it.
                TcoParameterReading potentialEroiReading = null;
                TcoParameterReading valueEroiReading = null;
                TcoParameterReading savingTypeEroiReading = null;
                
                // Type is assigned before the switch. A type value with no case still gets
                // recorded, while all three readings stay null.
                Type = type;
                // The switch compares int values, so any type value not listed below falls through
                // without a default branch.
                switch ((int)type)
                {
                    case (int)CmvProjectFinancialType.Water:
                        // FirstOrDefault returns the first reading in list order. If the same id
                        // appears twice, the later readings are ignored. Matching ignores case, so
                        // "EROISAVEDWATER_COST" also matches.
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedWater_Cost", StringComparison.OrdinalIgnoreCase));
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedWater", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedWater_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Waste:
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedWaste_Cost", StringComparison.OrdinalIgnoreCase));
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedWaste", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedWaste_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Termal_Energy:
                        // For this and the following categories the value lookup comes before the
                        // cost lookup. The lookups are independent, so the order does not change
                        // the result.
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedEnergy", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedEnergy_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedEnergy_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Electrical_Energy:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedElectricalEnergy", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedElectricalEnergy_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedElectricalEnergy_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Air:
                        // Air accepts either of two ids. Whichever matching reading comes first in
                        // the list wins, whatever its id.
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIImprovedAirQuality", StringComparison.OrdinalIgnoreCase) || x.ParameterId.Equals("eROIAirQuality", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIImprovedAirQuality_Cost", StringComparison.OrdinalIgnoreCase) || x.ParameterId.Equals("eROIAirQuality_Cost", StringComparison.OrdinalIgnoreCase));
                        // Only one id is tried for the Air savings type, unlike the value and cost
                        // lookups above.
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAirQuality_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Assets:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAssetLife", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAssetLife_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAssetLife_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Reliability:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReliability", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReliability_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReliability_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Reduced_Cost:
                        // The value id here ends in "UnitValue" instead of matching the cost id's
                        // stem, so it must be kept in step with whatever produces these readings.
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedCostUnitValue", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedCost_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedCost_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Profibitality:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProfitability", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProfitability_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProfitability_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Productivity:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivity", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivity_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivity_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Chemistry:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedProductivityChemistry", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedProductivityChemistry_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedProductivityChemistry_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Compliance:
                        // Compliance has no value reading, so UnitValue and IncomingUnit always
                        // stay null for this category.
                        valueEroiReading = null;
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedCompliance_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedCompliance_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.ProductQuality:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIQualityProduct", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIQualityProduct_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIQualityProduct_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                    case (int)CmvProjectFinancialType.Productivity_Raw_Materials:
                        valueEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivityRawMaterials", StringComparison.OrdinalIgnoreCase));
                        potentialEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivityRawMaterials_Cost", StringComparison.OrdinalIgnoreCase));
                        savingTypeEroiReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivityRawMaterials_AnnualSavingsType", StringComparison.OrdinalIgnoreCase));
                        break;
                }

                // A value reading whose sub-unit name is exactly "Currency" is treated as a money
                // amount, not a unit quantity. The comparison is ordinal and case-sensitive, so
                // "currency" would take the else branch.
                if (valueEroiReading != null && valueEroiReading.SubUnitSelected != null && valueEroiReading.SubUnitSelected.UnitName == "Currency")
                {
                    // IncomingUnit is not touched on this branch and so remains null as well.
                    UnitValue = null;
                }
                else if (valueEroiReading != null)
                {
                    // UnitValue and IncomingUnit are always set together. For example, a reading
                    // with NumericValue 120 and DimensionalUnit "m3" yields UnitValue 120 and
                    // IncomingUnit "m3".
                    UnitValue = valueEroiReading.NumericValue;
                    IncomingUnit = valueEroiReading.DimensionalUnit;
                }

                if (potentialEroiReading != null)
                {
                    // The cost reading supplies both the amount and its currency, so Currency
                    // stays null whenever PotentialSavings does.
                    PotentialSavings = potentialEroiReading.NumericDisplayValue;
                    Currency = potentialEroiReading.Currency;
                }

                if (savingTypeEroiReading != null)
                {
                    var numericValue = savingTypeEroiReading.NumericValue;
                    // The number is cast to int and then to the enum. Any fractional part is
                    // dropped, for example 1.7 becomes 1. The enum cast does no range check, so a
                    // number with no matching member is kept as is.
                    AnnualSavingsType = (CmvAnnualSavingsType)(int)numericValue;
                }
            }
        }
    }
}
