/*
 * Describes a unit type, its conversion source and the sub-units that belong to it. It is a plain
 * container with no conversion logic.
 */
using Bratero.CorePlatform.Library.Model.UnitConversion;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.UnitConversion
{
    public class DimensionalUnit
    {
        public string UnitType { get; set; }
        public string ConversionSource { get; set; }
        public List<DimensionalSubUnit> SubUnits { get; set; }

        public DimensionalUnit()
        {
        }

        /// <summary>
        /// The sub-unit list is stored by reference, so later changes the caller makes to that list
        /// show through SubUnits.
        /// </summary>
        public DimensionalUnit(string unitType, string conversionSource, List<DimensionalSubUnit> subUnits) {
            UnitType = unitType;
            ConversionSource = conversionSource;
            SubUnits = subUnits;
        }
    }
}
