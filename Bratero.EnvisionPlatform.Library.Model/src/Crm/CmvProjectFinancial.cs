/*
 * Turns a project's eROI parameter readings into one financial line of a chosen category. The
 * reading constructor picks, by type, a cost reading and a unit reading out of the list by
 * ParameterId, then copies the unit amount into UnitValue and the cost's display value and
 * currency into PotentialSavings and Currency. The Required attributes take effect only when
 * DataAnnotations validation is run on the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Bratero.EnvisionPlatform.Library.Base.Crm;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Bratero.EnvisionPlatform.Library.Model.Tco;

namespace Bratero.EnvisionPlatform.Library.Model.Crm
{
    /// <summary>
    ///     ProjectFinancial wrapper class
    /// </summary>
    public class CmvProjectFinancial
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Type is an enum, so Required is satisfied by any value, including the default left when
        /// the reading list is empty.
        /// </summary>
        [Required]
        public CmvProjectFinancialType Type { get; set; }
        public Currency Currency { get; set; }
        /// <summary>
        /// PotentialSavings is nullable, so Required fails validation when no cost reading was
        /// found.
        /// </summary>
        [Required]
        public double? PotentialSavings { get; set; }
        /// <summary>
        /// ExpenseSavings and CapatialSavings are not set by either constructor.
        /// </summary>
        public double? ExpenseSavings { get; set; }
        public double? CapatialSavings { get; set; }
        /// <summary>
        /// Stays null when the unit reading is missing or its sub-unit is Currency, which then
        /// fails the Required check.
        /// </summary>
        [Required]
        public double? UnitValue { get; set; }
        [Required]
        public CmvUnits Unit { get; set; }

        public CmvProjectFinancial()
        {
        }

        /// <summary>
        /// A null or empty reading list leaves every property unset, Type included.
        /// </summary>
        public CmvProjectFinancial(List<TcoParameterReading> eRoiReadings, CmvProjectFinancialType type)
        {
            if (eRoiReadings != null && eRoiReadings.Any())
            {
                TcoParameterReading reading = null;
                TcoParameterReading unitReading = null;
                Type = type;

                // Each case matches ParameterId case-insensitively; FirstOrDefault keeps the first
                // match in list order, so later duplicates are ignored and a missing id leaves
                // that reading null. A type with no case leaves both readings null, so only Type
                // gets set. A reading with a null ParameterId, reached before the match, makes
                // Equals throw NullReferenceException.
                switch (type)
                {

                    case CmvProjectFinancialType.Water:
                        {
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedWater_Cost", StringComparison.OrdinalIgnoreCase));
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedWater", StringComparison.OrdinalIgnoreCase));
                        }
                        break;

                    case CmvProjectFinancialType.Waste:
                        {
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedWaste_Cost", StringComparison.OrdinalIgnoreCase));
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedWaste", StringComparison.OrdinalIgnoreCase));
                        }
                        break;

                    case CmvProjectFinancialType.Energy:
                    // ETCostSaving shares the energy lookup, so both types read the same pair of
                    // parameters.
                    case CmvProjectFinancialType.ETCostSaving:
                        {
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedEnergy", StringComparison.OrdinalIgnoreCase));
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROISavedEnergy_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }

                    case CmvProjectFinancialType.AirQuality:
                        {
                            // Either id is accepted; the first reading in list order that matches
                            // either one wins, not whichever id is named first in the condition.
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIImprovedAirQuality", StringComparison.OrdinalIgnoreCase)|| x.ParameterId.Equals("eROIAirQuality", StringComparison.OrdinalIgnoreCase));
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIImprovedAirQuality_Cost", StringComparison.OrdinalIgnoreCase)|| x.ParameterId.Equals("eROIAirQuality_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }

                    case CmvProjectFinancialType.Asset:
                        {
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAssetLife", StringComparison.OrdinalIgnoreCase));
                            // Falls back to the reliability reading only when no asset-life
                            // reading exists; the cost lookup has no such fallback.
                            if (unitReading == null)
                            {
                                unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReliability", StringComparison.OrdinalIgnoreCase));
                            }
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIAssetLife_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }

                    case CmvProjectFinancialType.ReducedCost:
                        {
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedCost", StringComparison.OrdinalIgnoreCase));
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIReducedCost_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }
                    case CmvProjectFinancialType.Profitability:
                        {
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProfitability", StringComparison.OrdinalIgnoreCase));
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProfitability_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }

                    case CmvProjectFinancialType.Productivity:
                        {
                            unitReading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivity", StringComparison.OrdinalIgnoreCase));
                            reading = eRoiReadings.FirstOrDefault(x => x.ParameterId.Equals("eROIProductivity_Cost", StringComparison.OrdinalIgnoreCase));
                            break;
                        }

                }

                // Example: unit reading eROISavedWater with NumericValue 1200 and
                // SubUnitSelected.Name "Gallons" gives UnitValue 1200; with Name "Currency"
                // UnitValue becomes null. The name check is ordinal and case-sensitive.
                if (unitReading != null && unitReading.SubUnitSelected != null &&
                    unitReading.SubUnitSelected.Name == "Currency")
                {
                    UnitValue = default(double?);
                }
                else if (unitReading != null)
                {
                    // NumericValue is used here, whereas PotentialSavings below takes
                    // NumericDisplayValue.
                    UnitValue = unitReading.NumericValue;
                }

                // Example: eROISavedWater_Cost with NumericDisplayValue 350 sets PotentialSavings
                // to 350 and Currency to that reading's currency; with no cost reading both stay
                // unset.
                if (reading != null)
                {
                    PotentialSavings = reading.NumericDisplayValue;
                    Currency = reading.Currency;
                }
            }
        }
    }
}
