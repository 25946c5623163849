/*
 * Converts numbers between subunits of a named measurement and fills display symbols on SubUnit
 * objects. Convert handles a few units by hand: percent fractions, pass-through rates and costs,
 * power efficiency and two Power subunits. Any unit that gets past that loads the SI numerics
 * assembly, builds the unit type by name with the source subunit, and reads the result through the
 * type's indexer in the target subunit. LoadSymbol sets Symbol on each SubUnit in place, from
 * fixed strings or from the SI type's abbreviation method. TableParameterMapping lists fixed
 * fractional-inch and millimeter sizes with their meter values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    /// <summary>
    /// All members are static; an instance carries no state.
    /// </summary>
    public class DimensionalUnitConverter
    {
        /// <summary>
        /// Builds a new list on every read, so a caller can change the result without affecting
        /// later reads. Each tuple holds a display label, the unit it is written in and the length
        /// in meters. For example, "1/4" inch is 0.25 × 0.0254 = 0.00635, and its twin "6.35"
        /// millimeter has the same meter value.
        /// </summary>
        public static List<Tuple<string, string, double?>> TableParameterMapping
        {
            get
            {
                return new List<Tuple<string, string, double?>>()
                {
                    new Tuple<string, string, double?>("1/32", "inch", 0.00079375),
                    new Tuple<string, string, double?>("1/16", "inch", 0.0015875),
                    new Tuple<string, string, double?>("3/32", "inch", 0.00238125),
                    new Tuple<string, string, double?>("1/8", "inch", 0.003175),
                    new Tuple<string, string, double?>("5/32", "inch", 0.00396875),
                    new Tuple<string, string, double?>("3/16", "inch", 0.0047625),
                    new Tuple<string, string, double?>("7/32", "inch", 0.00555625),
                    new Tuple<string, string, double?>("1/4", "inch", 0.00635),
                    new Tuple<string, string, double?>("9/32", "inch", 0.00714375),
                    new Tuple<string, string, double?>("5/16", "inch", 0.0079375),
                    new Tuple<string, string, double?>("11/32", "inch", 0.00873125),
                    new Tuple<string, string, double?>("3/8", "inch", 0.009525),
                    new Tuple<string, string, double?>("13/32", "inch", 0.01031875),
                    new Tuple<string, string, double?>("7/16", "inch", 0.0111125),
                    new Tuple<string, string, double?>("15/32", "inch", 0.01190625),
                    new Tuple<string, string, double?>("1/2", "inch", 0.0127),
                    new Tuple<string, string, double?>("0.79375", "millimeter", 0.00079375),
                    new Tuple<string, string, double?>("1.5875", "millimeter", 0.0015875),
                    new Tuple<string, string, double?>("2.38125", "millimeter", 0.00238125),
                    new Tuple<string, string, double?>("3.175", "millimeter", 0.003175),
                    new Tuple<string, string, double?>("3.96875", "millimeter", 0.00396875),
                    new Tuple<string, string, double?>("4.7625", "millimeter", 0.0047625),
                    new Tuple<string, string, double?>("5.55625", "millimeter", 0.00555625),
                    new Tuple<string, string, double?>("6.35", "millimeter", 0.00635),
                    new Tuple<string, string, double?>("7.14375", "millimeter", 0.00714375),
                    new Tuple<string, string, double?>("7.9375", "millimeter", 0.0079375),
                    new Tuple<string, string, double?>("8.73125", "millimeter", 0.00873125),
                    new Tuple<string, string, double?>("9.525", "millimeter", 0.009525),
                    new Tuple<string, string, double?>("10.31875", "millimeter", 0.01031875),
                    new Tuple<string, string, double?>("11.1125", "millimeter", 0.0111125),
                    new Tuple<string, string, double?>("11.90625", "millimeter", 0.01190625),
                    new Tuple<string, string, double?>("12.7", "millimeter", 0.0127)
                };
            }
        }
        public const int DefaultSignificantDigits = 3;
        /// <summary>
        /// These are the unit names that dimensionalUnit is compared against in both methods, using
        /// case-sensitive string equality.
        /// </summary>
        private const string Fraction = "Fraction";
        private const string AnnualRate = "AnnualRate";
        private const string EnergyCost = "EnergyCost";
        private const string CarbonEmission = "CarbonEmission";
        private const string PowerEfficiency = "PowerEfficiency";
        private const string Meter = "Meter";
        private const string Currency = "Currency";
        private const string PTSA = "PTSA";
        /// <summary>
        /// Ppm is the PTSA subunit name and ppm is the symbol it receives; the two differ only in
        /// case.
        /// </summary>
        private const string Ppm = "Ppm";
        private const string ppm = "ppm";

        /// <summary>
        /// Converts a nullable value within one dimensional unit, and a null value returns null.
        /// Fraction, AnnualRate, EnergyCost, CarbonEmission and PowerEfficiency return early
        /// without reflection. Every other unit is resolved by name from Velrirel.Core, so an
        /// unknown unit or subunit name makes reflection or Enum.Parse fail.
        /// </summary>
        public static double? Convert(double? value, string dimensionalUnit, string fromUnit, string toUnit = "")
        {
            // A null value returns before any unit name is examined, so even an unknown unit gives
            // null here.
            if (!value.HasValue)
                return null;

            switch (dimensionalUnit)
            {
                case Fraction:
                    {
                        // A null or empty unit defaults to Percent. When the two units differ, a
                        // Percent source is divided by 100 (25 → 0.25) and any other source, such
                        // as Decimal, is multiplied by 100 (0.25 → 25); the other name itself is
                        // not checked.
                        if (string.IsNullOrEmpty(toUnit))
                            toUnit = "Percent";
                        if (string.IsNullOrEmpty(fromUnit))
                            fromUnit = "Percent";
                        if (!fromUnit.Equals(toUnit))
                        {
                            if (fromUnit.Equals("Percent"))
                                return value / 100;
                            else
                                return value * 100;
                        }
                        else return value;
                    }
                // These three units return the value untouched, whatever fromUnit and toUnit say.
                case AnnualRate:
                    return value;
                case EnergyCost:
                    return value;
                case CarbonEmission:
                    return value;
                case PowerEfficiency:
                    {
                        // The value is divided by 3.516853 when the source is
                        // kilowatt_per_ton_of_refrigeration, then multiplied back when the target
                        // is, so equal units cancel. For example, 7.033706 converted to
                        // kilowatt_per_kilowatt gives 2; any other pair of names returns the value
                        // unchanged.
                        if (fromUnit == "kilowatt_per_ton_of_refrigeration")
                            value = value / 3.516853;

                        if (toUnit == "kilowatt_per_ton_of_refrigeration")
                            value = value * 3.516853;
                    }
                    return value;
                default:
                    {
                        // Power's joule_per_year and horsepower_brake are scaled by hand, and that
                        // unit name is then cleared so the reflection step treats that side as the
                        // enum's default subunit. Source checks run before target checks: 2
                        // horsepower_brake becomes 1491.3998 in the default subunit. Target
                        // scaling is applied before the reflected conversion to the default
                        // subunit.
                        if (dimensionalUnit == "Power" && fromUnit == "joule_per_year")
                        {
                            value = value * 3.16887646e-8;
                            fromUnit = "";
                        }

                        if (dimensionalUnit == "Power" && toUnit == "joule_per_year")
                        {
                            value = value / 3.16887646e-8;
                            toUnit = "";
                        }

                        if (dimensionalUnit == "Power" && fromUnit == "horsepower_brake")
                        {
                            value = value * 745.6999;
                            fromUnit = "";
                        }

                        if (dimensionalUnit == "Power" && toUnit == "horsepower_brake")
                        {
                            value = value / 745.6999;
                            toUnit = "";
                        }
                    }
                    break;
            }

            // The assembly and both types are resolved by naming convention on every call: the SI
            // namespace must hold a type named after the unit, with a nested Subunit enum.
            var numericsAssembly = Assembly.Load(new AssemblyName("Velrirel.Core"));
            Type type = numericsAssembly.GetType($"Velrirel.Numerics.SI.{dimensionalUnit}");
            Type subUnitType = numericsAssembly.GetType($"Velrirel.Numerics.SI.{dimensionalUnit}+Subunit");
            // Creating an enum instance yields its zero value, which serves as the default subunit
            // for either empty unit name.
            object subUnit = Activator.CreateInstance(subUnitType);

            // The default name is taken for an empty target before subUnit is overwritten by the
            // source below; swapping these steps would make the target default to the source.
            if (string.IsNullOrEmpty(toUnit)) toUnit = subUnit.ToString();
            if (!string.IsNullOrEmpty(fromUnit))
            {
                // Enum.Parse here is case-sensitive and throws ArgumentException for a name the
                // enum lacks.
                subUnit = Enum.Parse(subUnitType, fromUnit);
            }

            // The boxed double? arrives as a plain double, so the type needs a constructor that
            // accepts a number and its subunit enum.
            object instance = Activator.CreateInstance(type, value, subUnit);
            // subUnit is reused to hold the target subunit that indexes the result.
            subUnit = Enum.Parse(subUnitType, toUnit);

            // Each indexer found is read with the target subunit and replaces value, so with
            // several indexers the last one enumerated wins. With no indexer, the value comes back
            // as it stood after the Power scaling.
            var properties = type.GetRuntimeProperties();
            foreach (var property in properties)
            {
                if (property.GetIndexParameters().Length > 0)
                {
                    value = (double?)property.GetValue(instance, new[] { subUnit });
                }
            }

            return value;
        }

        /// <summary>
        /// Writes Symbol onto each SubUnit in place and returns nothing. A null dimensionalUnit
        /// skips all work and null entries are passed over, but a null list with a non-null unit
        /// throws when it is enumerated.
        /// </summary>
        public static void LoadSymbol(string dimensionalUnit, List<SubUnit> subUnits)
        {
            if (dimensionalUnit != null)
            {
                foreach (SubUnit subUnit in subUnits)
                {
                    if(subUnit != null)
                    {
                        // OS asset module has this variation of mass/fluid_flow_rate 
                        if (subUnit.Name == "per_1000gal")
                        {
                            // The rename stays on the caller's object, and the abbreviation lookup
                            // below parses the new name.
                            subUnit.Name = "reciprocal_1000_gallon";
                        }

                        // Inside this switch, continue moves on to the next subunit and break
                        // leaves only the switch. Nothing follows the switch in the loop body, so
                        // both end work on the current subunit.
                        switch (dimensionalUnit)
                        {
                            // Meter sets symbols only for millimeter and inch; every other Meter
                            // subunit keeps whatever Symbol it already had, because this case
                            // never reaches the abbreviation lookup.
                            case Meter:
                                {
                                    if (subUnit.Name == "millimeter")
                                    {
                                        subUnit.Symbol = "mm";
                                        continue;
                                    }
                                    if (subUnit.Name == "inch")
                                    {
                                        subUnit.Symbol = "\"";
                                        continue;
                                    }

                                    break;
                                }
                            // Fraction likewise names only Decimal and Percent; any other name
                            // keeps its Symbol.
                            case Fraction:
                                {
                                    if (subUnit.Name == "Decimal")
                                    {
                                        subUnit.Symbol = "d";
                                        continue;
                                    }
                                    if (subUnit.Name == "Percent")
                                    {
                                        subUnit.Symbol = "%";
                                        continue;
                                    }

                                    break;
                                }
                            // Currency gets an empty symbol, and every other AnnualRate subunit
                            // gets "/year".
                            case AnnualRate:
                                {
                                    if (subUnit.Name == Currency)
                                    {
                                        subUnit.Symbol = "";
                                        continue;
                                    }

                                    subUnit.Symbol = "/year";
                                    continue;
                                }
                            // EnergyCost and CarbonEmission ignore the subunit name and give every
                            // entry the same symbol.
                            case EnergyCost:
                                {
                                    subUnit.Symbol = "/kWh";
                                    continue;
                                }
                            case CarbonEmission:
                                {
                                    subUnit.Symbol = "Tons CO₂/ year";
                                    continue;
                                }
                            default:
                                {
                                    // PowerEfficiency has no case of its own, so its two named
                                    // subunits are caught here. Its other subunits, like every
                                    // unmatched name, fall through to the abbreviation lookup.
                                    if (dimensionalUnit == "Power" && subUnit.Name == "horsepower_brake")
                                    {
                                        subUnit.Symbol = "HP (Brake)";
                                        continue;
                                    }

                                    if (dimensionalUnit == "Power" && subUnit.Name == "joule_per_year")
                                        subUnit.Symbol = "J/y";
                                    else if (dimensionalUnit == PowerEfficiency &&
                                        subUnit.Name == "kilowatt_per_kilowatt")
                                        subUnit.Symbol = "kW/kW";
                                    else if (dimensionalUnit == PowerEfficiency &&
                                        subUnit.Name == "kilowatt_per_ton_of_refrigeration")
                                        subUnit.Symbol = "kW/RT";
                                    else if (dimensionalUnit == PTSA && subUnit.Name == Ppm)
                                        subUnit.Symbol = ppm;
                                    else
                                    {
                                        // For each remaining subunit the assembly and types are
                                        // resolved again. A throwaway unit with value 0 in the
                                        // default subunit is built only so the abbreviation method
                                        // can be called on it.
                                        var numericsAssembly = Assembly.Load(new AssemblyName("Velrirel.Core"));
                                        Type unitType = numericsAssembly.GetType($"Velrirel.Numerics.SI.{dimensionalUnit}");
                                        Type unitSubunitType = numericsAssembly.GetType($"Velrirel.Numerics.SI.{dimensionalUnit}+Subunit");
                                        object subUnitInstance = Activator.CreateInstance(unitSubunitType);
                                        var propertyGetMethod = Activator.CreateInstance(unitType, 0, subUnitInstance);

                                        // A Currency name keeps the default enum value, so it
                                        // receives the default subunit's abbreviation instead of
                                        // failing Enum.Parse.
                                        if (subUnit.Name != Currency)
                                        {
                                            subUnitInstance = Enum.Parse(unitSubunitType, subUnit.Name);
                                        }

                                        // The first runtime method named abbreviation, in any
                                        // letter case, is used; if there is none, the
                                        // null-conditional leaves Symbol null.
                                        var methodInfo = unitType.GetRuntimeMethods().FirstOrDefault(m => m.Name.ToLower().Equals("abbreviation"));
                                        subUnit.Symbol = methodInfo?.Invoke(propertyGetMethod, new[] { subUnitInstance }).ToString();

                                        if(subUnit.Symbol != null)
                                        {
                                            // Every "1/" becomes "/", so a symbol such as "1/h"
                                            // reads "/h".
                                            subUnit.Symbol = subUnit.Symbol.Replace("1/", "/");
                                        }

                                        if (dimensionalUnit == "Frequency" && !string.IsNullOrEmpty(subUnit.Symbol))
                                        {
                                            // A symbol such as "cycles per minute" becomes
                                            // "/minute".
                                            subUnit.Symbol = subUnit.Symbol.Replace("cycles per ", "/");
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }
    }
}
