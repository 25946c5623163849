using System;
using System.Globalization;
using System.Linq;
using Bratero.CorePlatform.Library.Base.UnitConversion;
using Bratero.CorePlatform.Library.UnitConversion;
using Boiler = Bratero.EnvisionPlatform.Library.Calculation.Tco.Boiler.Calculations;

namespace UnitConversion
{
    /// <summary>
    /// Converts values by unit and subunit name, as configured data does, with 006's DimensionalUnitConverter,
    /// then runs 013's boiler TCO calculation (condensate return, blowdown heat recovery) and prints the savings.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var ci = CultureInfo.InvariantCulture;

            // An SI unit (Velrirel.Core) and a species unit (Bratero.Modeling), both found by name.
            Print(DimensionalUnitConverter.Convert(250, "VolumeRate", "gallon_per_minute", "cubic_meter_per_hour", "self"), ci);
            Print(DimensionalUnitConverter.Convert(140, "Temperature", "Fahrenheit", "Celsius", "self"), ci);
            Print(DimensionalUnitConverter.Convert(0.5, "Lithium", "Percent", "Ppm", "Species"), ci);
            Print(DimensionalUnitConverter.Convert(1, "Velocity", "furlong_per_week", "meter_per_second", "self"), ci);

            // The pick list of a unit: subunit names and their symbols.
            var pressures = DimensionalUnitConverter.LoadUnitsSymbol("Pressure", "self");
            Console.WriteLine("Pressure subunits: " + pressures.Count + ", e.g. " +
                string.Join(", ", pressures.Where(s => s.UnitName is "pascal" or "bar" or "pound_per_square_inch_g").Select(s => s.UnitName + " [" + s.Symbol + "]")));

            // A raw reading in its incoming subunit, brought to the base unit.
            var kgPerS = UnitConversionHelper.ConvertUnit(3600.0, "MassRate", "kilogram_per_hour", ConversionSource.Velrirel);
            Console.WriteLine(string.Format(ci, "3600 kilogram_per_hour = {0} kilogram_per_second (base unit)", kgPerS));

            // A fixed tube size label to metres and back.
            var metres = FixedLength.GetSiValue("3/8", "inch");
            Console.WriteLine(string.Format(ci, "3/8 inch = {0} m = {1} mm", metres, FixedLength.GetDisplayValue(metres.Value, "millimeter")));

            // Boiler: 10000 lb/h steam at 150 psig (366 °F), 5 cycles, makeup 60 °F, condensate 180 °F,
            // natural gas (fuel code 1), 365 days; current 20 % condensate return, no blowdown heat recovery.
            var current = Boiler.SolveWithcondensateReturnPercent(80, 365, 2, null, 20, 5, 10000, 150, 366, null, 60, 180, 1);
            var proposed = Boiler.SolveWithcondensateReturnPercent(80, 365, 2, null, 50, 5, 10000, 150, 366, null, 60, 180, 1);
            Console.WriteLine(string.Format(ci, "Boiler, 20 % return: steam {0:F1} Btu/lb, makeup {1:N0} lb/h, blowdown {2:N0} lb/h, fuel {3:N0} MMBtu/year",
                current[0], current[2], current[5], current[9]));
            Console.WriteLine(string.Format(ci, "Boiler, 50 % return: makeup {0:N0} lb/h, fuel {1:N0} MMBtu/year", proposed[2], proposed[9]));
            var water = Boiler.WaterSavingsByIncreasingCondensateReturn(proposed[7], current[7], 0.005);
            Console.WriteLine(string.Format(ci, "  water savings at $5 per 1000 gal: ${0:N0}/year", water[0]));
            var recovery = Boiler.EnergySavingsByHeatRecoveryWithcondensateReturnPercent(80, 365, 1, 70, 20, 5, 10000, 150, 366, null, 60, 180, 1, 5, current[9]);
            Console.WriteLine(string.Format(ci, "  blowdown heat recovery (70 % exchanger) at $5/MMBtu saves ${0:N0}/year", recovery[0]));
        }

        private static void Print(Bratero.CorePlatform.Library.Model.UnitConversion.UnitConversionModel m, IFormatProvider ci)
        {
            Console.WriteLine(m.ErrorMessage == null
                ? string.Format(ci, "{0}: {1} {2} = {3:G6} {4}", m.UnitType, m.OriginalValue, m.FromUnit, m.ConvertedValue, m.ToUnit)
                : string.Format(ci, "{0}: {1} {2} -> {3}: not converted ({4})", m.UnitType, m.OriginalValue, m.FromUnit, m.ToUnit, m.ErrorMessage));
        }
    }
}
