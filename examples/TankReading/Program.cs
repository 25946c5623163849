using System;
using System.Globalization;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory;

namespace TankReading
{
    /// <summary>
    /// Converts a manual tank reading to the base unit it is saved in (gallons for volume,
    /// kilograms for mass) and prints it with the symbol from the usage keys.
    /// Usage: dotnet run --project examples/TankReading -- [value] [subunit] [Volume|Mass]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var culture = CultureInfo.InvariantCulture;
            double value = args.Length > 0 ? double.Parse(args[0], culture) : 1250;
            string subUnit = args.Length > 1 ? args[1] : "liter";
            string baseUnit = args.Length > 2 ? args[2] : "Volume";

            var reading = new InventoryReadingModel { BaseUnit = baseUnit, SubUnit = subUnit, ReadingValue = value };
            InventoryUtility.ConvertToBaseUnitBeforeSave(0, reading);

            var key = DimensionalUsageKey.GetDimensionalUsageKey(baseUnit);
            string symbol = key?.USDefaultSubUnit?.Symbol ?? string.Empty;
            if (baseUnit == "Mass")
            {
                symbol = key?.MetricDefaultSubUnit?.Symbol ?? string.Empty;
            }

            Console.WriteLine(string.Format(culture, "Reading: {0} {1} ({2})", value, subUnit, baseUnit));
            Console.WriteLine(string.Format(culture, "Saved as: {0} {1} [{2}]", reading.ReadingValue, symbol, reading.BaseUnit));
        }
    }
}
