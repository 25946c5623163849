/*
 * Converts numbers between measurement subunits and supplies display symbols for those subunits.
 * It finds a unit type and its subunit enum by reflection in one of two loaded assemblies, chosen
 * by the conversion source. Convert builds an instance from the value and source subunit, then
 * reads an indexed property with the target subunit to get the converted number. Fraction,
 * EnergyCost, AnnualRate and CarbonEmission skip reflection and follow fixed rules, and Power
 * prescales two named subunits first. LoadUnitsSymbol lists subunits through GetenumValues and
 * fills their symbols; its ref overload returns the resolved types for the second Convert
 * overload.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.UnitConversion;
using Bratero.CorePlatform.Library.Model.AssetTree;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.Modeling.Species;

namespace Bratero.CorePlatform.Library.UnitConversion
{
    public static class DimensionalUnitConverter
    {
        /// <summary>
        /// Both assemblies load in the static initializer, so if either cannot be found, the first
        /// use of any member of this class fails with a TypeInitializationException. This one
        /// supplies the species unit types.
        /// </summary>
        private static Assembly assemblyBrateroModeling = Assembly.Load(new AssemblyName("Bratero.Modeling"));
        /// <summary>
        /// Supplies the unit types under the SI namespace, used when the conversion source matches
        /// the self description.
        /// </summary>
        private static Assembly assemblyVelrirelCore = Assembly.Load(new AssemblyName("Velrirel.Core"));
        public const int DefaultSignificantDigits = 3;
        private static readonly List<DimensionalUsageKeys> mUsageKeys = null;
        /// <summary>
        /// These four names mark design units handled by fixed rules. LoadUnitsSymbol compares
        /// against them to skip the reflection lookup, while Convert switches on the same strings
        /// as literals.
        /// </summary>
        private const string Fraction = "Fraction";
        private const string AnnualRate = "AnnualRate";
        private const string EnergyCost = "EnergyCost";
        private const string CarbonEmission = "CarbonEmission";

        /// <summary>
        /// Builds a full type name from designUnit and looks it up in the assembly chosen by
        /// conversionSource, which is matched case-insensitively against the Species and self
        /// descriptions. Results come back through the ref parameters. A source matching neither
        /// leaves every ref as passed, and an unknown design unit gives null, since
        /// Assembly.GetType returns null for names it cannot find. conversionSource must not be
        /// null; the callers shown replace null or empty with the self description first.
        /// </summary>
        private static Type GetConversionUnitAndEnumType(string designUnit, string conversionSource, ref Assembly assembly, ref Type unitType, ref Type enumType, bool loadSymbols = true)
        {
            if (conversionSource.Equals(EnumDescripions.GetDescription<ConversionSource>(ConversionSource.Species), StringComparison.InvariantCultureIgnoreCase))
            {
                assembly = assemblyBrateroModeling;
                unitType = assembly.GetType($"Bratero.Modeling.Species.{designUnit}");
                // With loadSymbols true (the default, used by Convert and LoadUnitsSymbol),
                // species units use the shared SpeciesSubunit enum. GetenumValues passes false to
                // list the Subunit enum nested in the specific type, so names listed there must
                // also parse as SpeciesSubunit for a conversion to succeed.
                if (loadSymbols)
                    enumType = typeof(SpeciesSubunit);
                else
                    enumType = assembly.GetType($"Bratero.Modeling.Species.{designUnit}+Subunit");
            }
            else if (conversionSource.Equals(EnumDescripions.GetDescription<ConversionSource>(ConversionSource.self), StringComparison.InvariantCultureIgnoreCase))
            {
                assembly = assemblyVelrirelCore;
                unitType = assembly.GetType($"Velrirel.Numerics.SI.{designUnit}");
                // A nested type is addressed with '+', so for designUnit Power this looks up the
                // Subunit enum nested inside the Power type.
                enumType = assembly.GetType($"Velrirel.Numerics.SI.{designUnit}+Subunit");
            }
            // Callers in this class ignore the return value and read the ref parameters instead.
            return unitType;
        }

        /// <summary>
        /// This function will use incoming parameters and return the conversion
        /// </summary>
        /// <param name="input">This is original value which applicable to fromUnit</param>
        /// <param name="designUnit">This is design unit for dimensional model, designunit = enerEfficiencyOpportunityResult.MeasuredOrModeledVariableUnitTypeCode</param>
        /// <param name="fromUnit">This is from unit applicable to actual UOM that present in the file that we have to convert to</param>
        /// <param name="toUnit">This is to unit applicable to desired UOM that we converting to</param>
        /// <returns>Updated valu and measured unit</returns>
        public static UnitConversionModel Convert(double input, string designUnit, string fromUnit, string toUnit, string conversionSource)
        {
            // Resolves the types from designUnit and conversionSource on every call; the overload
            // below takes them precomputed. Failures are caught and reported in ErrorMessage with
            // a null ConvertedValue rather than thrown. Examples are an unknown design unit, where
            // enumType stays null and Activator throws, and a subunit name missing from the enum,
            // where Enum.Parse throws.
            Assembly assembly = null;
            Type unitType = null;
            Type enumType = null;

            // tempvalue becomes the result's ConvertedValue; value is the working copy that the
            // Power prescaling and the reflection step overwrite.
            double? tempvalue = 0;
            double? value = input;

            string errorMessage = null;

            try
            {
                var enumInstance = default(Object);
                // Design unit names are matched ordinally and case-sensitively, and any name not
                // listed goes through the reflection path.
                switch (designUnit)
                {
                    // Both units default to Percent. Equal names pass the value through, a Percent
                    // source divides by 100, and any other source multiplies by 100. For example,
                    // 25 Percent to Decimal gives 0.25, and 0.25 Decimal to Percent gives 25.
                    // Comparisons are case-sensitive, so only exactly "Percent" counts as percent.
                    case "Fraction":
                        if (string.IsNullOrEmpty(toUnit))
                        {
                            toUnit = "Percent";
                        }
                        if (string.IsNullOrEmpty(fromUnit))
                        {
                            fromUnit = "Percent";
                        }
                        if (!fromUnit.Equals(toUnit))
                        {
                            if (fromUnit.Equals("Percent"))
                            {
                                tempvalue = value / 100;
                                break;
                            }
                            else
                            {
                                tempvalue = value * 100;
                                break;
                            }
                        }
                        tempvalue = value;
                        break;
                    case "EnergyCost":
                    case "AnnualRate":
                    // These design units carry no subunit scale, so the value passes through
                    // unchanged whatever fromUnit and toUnit say.
                    case "CarbonEmission":
                        tempvalue = value;
                        break;
                    default:
                        // Two Power subunits are handled by hand before the reflection step. The
                        // value is scaled by a fixed factor and that unit name is cleared, so
                        // later code treats that side as the enum's default subunit. For example,
                        // 2 horsepower_brake becomes 1491.3998 in the default subunit. If both
                        // sides are joule_per_year, the multiply and divide cancel and both sides
                        // become the default.
                        if (designUnit == "Power")
                        {
                            if (fromUnit == "joule_per_year")
                            {
                                value *= 3.16887646E-08;
                                fromUnit = "";
                            }
                            if (toUnit == "joule_per_year")
                            {
                                value /= 3.16887646E-08;
                                toUnit = "";
                            }
                            if (fromUnit == "horsepower_brake")
                            {
                                value *= 745.6999;
                                fromUnit = "";
                            }
                            if (toUnit == "horsepower_brake")
                            {
                                value /= 745.6999;
                                toUnit = "";
                            }
                        }

                        // An empty source falls back to the lowercased self description. The
                        // lookup compares case-insensitively, and this lowercased form is what the
                        // result reports as ConversionSource.
                        if (string.IsNullOrEmpty(conversionSource))
                            conversionSource = EnumDescripions.GetDescription<ConversionSource>(ConversionSource.self).ToLower();
                        GetConversionUnitAndEnumType(designUnit, conversionSource, ref assembly, ref unitType, ref enumType);
                        // Creating an instance of an enum type yields its zero value, so an empty
                        // unit name resolves to the member whose value is 0. GetenumValues flags
                        // that same member as the base unit.
                        enumInstance = Activator.CreateInstance(enumType);
                        if (string.IsNullOrEmpty(toUnit))
                        {
                            toUnit = enumInstance.ToString();
                        }

                        // A given fromUnit is parsed case-insensitively. An empty fromUnit stays
                        // the zero member, and its name is written back so the result reports the
                        // unit actually used.
                        if (!string.IsNullOrEmpty(fromUnit))
                        {
                            enumInstance = Enum.Parse(enumType, fromUnit, true);
                        }

                        if (string.IsNullOrEmpty(fromUnit))
                        {
                            fromUnit = enumInstance.ToString();
                        }

                        // For species units, the instance is parsed again by name into
                        // SpeciesSubunit, so the constructor receives that enum type.
                        if (conversionSource.Equals("species", StringComparison.InvariantCultureIgnoreCase))
                            enumInstance = Enum.Parse(typeof(SpeciesSubunit), enumInstance.ToString(), true) as Enum;

                        // The unit type needs a constructor taking the value and a subunit; the
                        // nullable value boxes as a plain double. After this, enumInstance is
                        // reused to hold the target subunit.
                        object siUnit = Activator.CreateInstance(unitType, new object[] { value, enumInstance });
                        enumInstance = Enum.Parse(enumType, toUnit, true);
                        // The converted number comes from the unit type's indexed properties: each
                        // property that takes index parameters is read with the target subunit,
                        // and its result is stored in value. With no such property, value stays
                        // the possibly prescaled input.
                        var piList = unitType.GetRuntimeProperties();
                        var options = new ParallelOptions { MaxDegreeOfParallelism = 50 };
                        Parallel.ForEach(piList, options, pi =>
                        {
                            ParameterInfo[] p = pi.GetIndexParameters();
                            if (p.Count() > 0)
                            {
                                value = (double?)pi.GetValue(siUnit, new object[] { enumInstance });
                            }
                        });

                        tempvalue = value;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A null ConvertedValue marks the failure. fromUnit and toUnit report whatever
                // they held when the exception occurred.
                errorMessage = ex?.Message;
                tempvalue = null;
            }

            // Unit names here reflect the defaults and clearing done above, not necessarily the
            // arguments passed in, while OriginalValue is always the untouched input.
            return new UnitConversionModel()
            {
                UnitType = designUnit,
                FromUnit = fromUnit,
                ToUnit = toUnit,
                OriginalValue = input,
                ConvertedValue = tempvalue,
                ErrorMessage = errorMessage,
                ConversionSource = conversionSource
            };
        }

        /// <summary>
        /// This function will use incoming parameters and return the conversion
        /// </summary>
        /// <param name="input">This is original value which applicable to fromUnit</param>
        /// <param name="designUnit">This is design unit for dimensional model, designunit = enerEfficiencyOpportunityResult.MeasuredOrModeledVariableUnitTypeCode</param>
        /// <param name="fromUnit">This is from unit applicable to actual UOM that present in the file that we have to convert to</param>
        /// <param name="toUnit">This is to unit applicable to desired UOM that we converting to</param>
        /// <returns>Updated valu and measured unit</returns>
        public static UnitConversionModel Convert(double input, string designUnit, string fromUnit, string toUnit, string conversionSource, Type unitType = null, Type enumType = null, Object enumInstance = null)
        {
            // Follows the same flow as the overload above, but uses caller-supplied unitType,
            // enumType and enumInstance, such as those returned by the ref overload of
            // LoadUnitsSymbol. No lookup or conversionSource defaulting happens here. The source
            // subunit comes only from enumInstance, and fromUnit is never parsed. Calls with five
            // arguments bind to the first overload, because C# prefers the candidate needing no
            // default arguments.
            double? tempvalue = 0;
            double? value = input;

            string errorMessage = null;
            try
            {
                switch (designUnit)
                {
                    case "Fraction":
                        if (string.IsNullOrEmpty(toUnit))
                        {
                            toUnit = "Percent";
                        }
                        if (string.IsNullOrEmpty(fromUnit))
                        {
                            fromUnit = "Percent";
                        }
                        if (!fromUnit.Equals(toUnit))
                        {
                            if (fromUnit.Equals("Percent"))
                            {
                                tempvalue = value / 100;
                                break;
                            }
                            else
                            {
                                tempvalue = value * 100;
                                break;
                            }
                        }
                        tempvalue = value;
                        break;
                    case "EnergyCost":
                    case "AnnualRate":
                    case "CarbonEmission":
                        tempvalue = value;
                        break;
                    default:
                        // Prescaling matches the overload above. Clearing fromUnit here changes
                        // only the reported name, since the constructor still receives the
                        // caller's enumInstance.
                        if (designUnit == "Power")
                        {
                            if (fromUnit == "joule_per_year")
                            {
                                value *= 3.16887646E-08;
                                fromUnit = "";
                            }
                            if (toUnit == "joule_per_year")
                            {
                                value /= 3.16887646E-08;
                                toUnit = "";
                            }
                            if (fromUnit == "horsepower_brake")
                            {
                                value *= 745.6999;
                                fromUnit = "";
                            }
                            if (toUnit == "horsepower_brake")
                            {
                                value /= 745.6999;
                                toUnit = "";
                            }
                        }
                        
                        // The supplied types are used as given: a null unitType or enumType makes
                        // Activator throw, and the catch turns that into an error result.
                        object siUnit = Activator.CreateInstance(unitType, new object[] { value, enumInstance });
                        if (string.IsNullOrEmpty(toUnit))
                        {
                            // An empty toUnit becomes the name of the enum's zero member, the
                            // default subunit.
                            toUnit = Activator.CreateInstance(enumType).ToString();
                        }
                        enumInstance = Enum.Parse(enumType, toUnit, true);
                        var options = new ParallelOptions { MaxDegreeOfParallelism = 100 };
                        // Reads each indexed property with the target subunit, as in the overload
                        // above; the value read becomes the result.
                        Parallel.ForEach(unitType.GetRuntimeProperties(), options, pi =>
                        {
                            if (pi.GetIndexParameters().Length > 0)
                            {
                                value = (double?)pi.GetValue(siUnit, new object[] { enumInstance });
                            }
                        });
                        tempvalue = value;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure yields a null ConvertedValue together with the exception message.
                errorMessage = ex?.Message;
                tempvalue = null;
            }

            return new UnitConversionModel()
            {
                UnitType = designUnit,
                FromUnit = fromUnit,
                ToUnit = toUnit,
                OriginalValue = input,
                ConvertedValue = tempvalue,
                ErrorMessage = errorMessage,
                ConversionSource = conversionSource
            };
        }
        /// <summary>
        /// Fills the Symbol of each subunit and returns the same list, building it with
        /// GetenumValues when none is passed. Fixed strings cover the four rule-based design units
        /// and three Power subunits; other subunits ask the unit type for their abbreviation. A
        /// null designUnit leaves the list untouched, and a list built here is then empty, because
        /// no type name matches.
        /// </summary>
        public static List<DimensionalSubUnit> LoadUnitsSymbol(string designUnit, string conversionSource, List<DimensionalSubUnit> subUnits = null)
        {
            if (subUnits == null)
                subUnits = GetenumValues(designUnit, conversionSource);
            if (designUnit != null)
            {
                Assembly assembly = null;
                Type unitType = null;
                Type enumType = null;
                // Rule-based design units have no reflected types, so the lookup is skipped and
                // unitType and enumType stay null; their symbols come only from the switch below.
                if (designUnit != Fraction && designUnit != AnnualRate && designUnit != EnergyCost && designUnit != CarbonEmission && designUnit != CarbonEmission)
                {
                    if (string.IsNullOrEmpty(conversionSource))
                        conversionSource = EnumDescripions.GetDescription<ConversionSource>(ConversionSource.self).ToLower();
                    GetConversionUnitAndEnumType(designUnit, conversionSource, ref assembly, ref unitType, ref enumType);
                }

                foreach (DimensionalSubUnit subUnit in subUnits)
                {
                    if (subUnit != null)
                    {
                        // The name is rewritten in place before the abbreviation lookup. The
                        // caller's list shows the new name afterward, and it is the new name that
                        // must parse in the subunit enum.
                        if (subUnit.UnitName == "per_1000gal")
                        {
                            subUnit.UnitName = "reciprocal_1000_gallon";
                        }
                        switch (designUnit)
                        {
                            case "Fraction":
                                if (subUnit.UnitName == "Decimal")
                                {
                                    subUnit.Symbol = "d";
                                }
                                else if (subUnit.UnitName == "Percent")
                                {
                                    subUnit.Symbol = "%";
                                }
                                break;
                            case "EnergyCost":
                                subUnit.Symbol = "/kWh";
                                break;

                            case "CarbonEmission":
                                subUnit.Symbol = "Tons CO₂/ year";
                                break;

                            // Currency gets an empty symbol; every other AnnualRate subunit shows
                            // /year.
                            case "AnnualRate":
                                if (subUnit.UnitName == "Currency")
                                    subUnit.Symbol = "";
                                else
                                    subUnit.Symbol = "/year";
                                break;
                            default:
                                if (designUnit == "Power" && subUnit.UnitName == "Btu_IT_per_kilowatt_hour")
                                {
                                    subUnit.Symbol = "Btu/kWhr";
                                }
                                else if (designUnit == "Power" && subUnit.UnitName == "horsepower_brake")
                                {
                                    subUnit.Symbol = "HP (Brake)";
                                }
                                else if (designUnit == "Power" && subUnit.UnitName == "joule_per_year")
                                {
                                    subUnit.Symbol = "J/y";
                                }
                                else
                                {
                                    // A zero-valued instance in the default subunit is built only
                                    // so the abbreviation method can be called on it. The name
                                    // parse here is case-sensitive, unlike in Convert. With no
                                    // method named abbreviation in any case, Symbol becomes null.
                                    // Any exception, including a null result from the method, is
                                    // swallowed and leaves Symbol as it was.
                                    try
                                    {
                                        object enumInstance = Activator.CreateInstance(enumType);
                                        if (conversionSource.Equals("species", StringComparison.InvariantCultureIgnoreCase))
                                            enumInstance = Enum.Parse(typeof(SpeciesSubunit), enumInstance.ToString(), true) as Enum;

                                        object siUnit = Activator.CreateInstance(unitType, new object[] { 0, enumInstance });
                                        enumInstance = Enum.Parse(enumType, subUnit.UnitName);
                                        var methodInfo = unitType.GetRuntimeMethods().FirstOrDefault(m => m.Name.ToLower().Equals("abbreviation"));
                                        subUnit.Symbol = methodInfo?.Invoke(siUnit, new object[] { enumInstance }).ToString();
                                        if (subUnit.Symbol != null)
                                        {
                                            // Replaces every "1/" with a bare slash, so "1/h"
                                            // becomes "/h".
                                            subUnit.Symbol = subUnit.Symbol.Replace("1/", "/");
                                        }
                                        if (designUnit == "Frequency" && !string.IsNullOrEmpty(subUnit.Symbol))
                                        {
                                            // Removes every occurrence of "cycles" from Frequency
                                            // symbols and leaves the surrounding text, including
                                            // spacing, as is.
                                            subUnit.Symbol = subUnit.Symbol.Replace("cycles", "");
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                break;
                        }
                    }
                }
            }
            return subUnits;
        }
        /// <summary>
        /// Fills symbols like the overload above, but returns the resolved unitType and enumType
        /// through ref so the caller can pass them to the second Convert overload. For rule-based
        /// design units, the refs stay as passed. Unlike the overload above, it keeps per_1000gal
        /// names, always shows /year for AnnualRate, and leaves "cycles" in Frequency symbols.
        /// </summary>
        public static List<DimensionalSubUnit> LoadUnitsSymbol(string designUnit, string conversionSource, ref Type unitType, ref Type enumType, List<DimensionalSubUnit> subUnits = null)
        {
            if (subUnits == null)
                subUnits = GetenumValues(designUnit, conversionSource);
            if (designUnit != null)
            {
                Assembly assembly = null;
                if (designUnit != Fraction && designUnit != AnnualRate && designUnit != EnergyCost && designUnit != CarbonEmission && designUnit != CarbonEmission)
                {
                    if (string.IsNullOrEmpty(conversionSource))
                        conversionSource = EnumDescripions.GetDescription<ConversionSource>(ConversionSource.self).ToLower();
                    GetConversionUnitAndEnumType(designUnit, conversionSource, ref assembly, ref unitType, ref enumType);
                }

                foreach (DimensionalSubUnit subUnit in subUnits)
                {
                    if (subUnit != null)
                    {
                        switch (designUnit)
                        {
                            case "Fraction":
                                if (subUnit.UnitName == "Decimal")
                                {
                                    subUnit.Symbol = "d";
                                }
                                else if (subUnit.UnitName == "Percent")
                                {
                                    subUnit.Symbol = "%";
                                }
                                break;

                            case "AnnualRate":
                                subUnit.Symbol = "/year";
                                break;
                            case "EnergyCost":
                                subUnit.Symbol = "/kWh";
                                break;

                            case "CarbonEmission":
                                subUnit.Symbol = "Tons CO₂/ year";
                                break;

                            default:
                                if (designUnit == "Power" && subUnit.UnitName == "Btu_IT_per_kilowatt_hour")
                                {
                                    subUnit.Symbol = "Btu/kWhr";
                                }
                                else if (designUnit == "Power" && subUnit.UnitName == "horsepower_brake")
                                {
                                    subUnit.Symbol = "HP (Brake)";
                                }
                                else if (designUnit == "Power" && subUnit.UnitName == "joule_per_year")
                                {
                                    subUnit.Symbol = "J/y";
                                }
                                else
                                {
                                    try
                                    {
                                        // Performs the same abbreviation lookup as above: it
                                        // builds a zero-valued instance in the default subunit and
                                        // parses the subunit name case-sensitively, and any
                                        // exception leaves Symbol unchanged.
                                        object enumInstance = Activator.CreateInstance(enumType);
                                        if (conversionSource.Equals("species", StringComparison.InvariantCultureIgnoreCase))
                                            enumInstance = Enum.Parse(typeof(SpeciesSubunit), enumInstance.ToString(), true) as Enum;
                                        object siUnit = Activator.CreateInstance(unitType, new object[] { 0, enumInstance });
                                        enumInstance = Enum.Parse(enumType, subUnit.UnitName);
                                        var methodInfo = unitType.GetRuntimeMethods().FirstOrDefault(m => m.Name.ToLower().Equals("abbreviation"));
                                        subUnit.Symbol = methodInfo?.Invoke(siUnit, new object[] { enumInstance }).ToString();
                                        if (subUnit.Symbol != null)
                                        {
                                            subUnit.Symbol = subUnit.Symbol.Replace("1/", "/");
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                break;
                        }
                    }
                }
            }
            return subUnits;
        }

        /// <summary>
        /// Lists every member of the subunit enum as a DimensionalSubUnit with zero significant
        /// digits and no symbol. It passes loadSymbols false, so for species units the Subunit enum
        /// nested in the specific type is listed rather than the shared enum.
        /// </summary>
        private static List<DimensionalSubUnit> GetenumValues(string incomingUnitType, string conversionSource)
        {
            Assembly assembly = null;
            Type unitType = null;
            Type enumType = null;
            if (string.IsNullOrEmpty(conversionSource))
            {
                conversionSource = EnumDescripions.GetDescription<ConversionSource>(ConversionSource.self).ToLower();
            }
            GetConversionUnitAndEnumType(incomingUnitType, conversionSource, ref assembly, ref unitType, ref enumType, false);
            // An unknown design unit or source leaves enumType null, and the caller gets an empty
            // list rather than an exception.
            if (enumType == null)
            {
                return [];
            }
            // Enum.GetValues returns members sorted by their unsigned value, so the list follows
            // numeric order rather than declaration order.
            var enumValues = Enum.GetValues(enumType);

            var dimension = new List<DimensionalSubUnit>();
            foreach (var enumValue in enumValues)
            {
                // The member with value 0 is flagged as the base unit, matching the default
                // subunit Convert uses for an empty unit name. The cast unboxes to int, so an enum
                // with another underlying type throws InvalidCastException here.
                dimension.Add(
                    new DimensionalSubUnit()
                    {
                        UnitName = enumValue.ToString(),
                        SignificantDigits = 0,
                        IsBaseUnit = (int)enumValue == 0
                    });
            }

            return dimension;
        }
        //Self created function to convert values
        public static double DoUnitConversion(double value, string unit, string subUnit, int? fractionalDigits)
        {
            // Converts value from the first listed subunit of the named design unit into subUnit
            // and returns a plain double. A null unit or any failure returns 0, and a unit with no
            // dot returns value unchanged.
            double returnVal = 0;
            if (unit != null)
            {
                try
                {
                    // The part before the first dot is the conversion source and the part after it
                    // is the design unit; any further parts are ignored.
                    string[] unitArr = unit.Split('.');

                    UnitConversionModel uM = null;

                    if (unitArr.Length > 1)
                    {
                        string designUnit = unitArr[1];
                        string conversionType = unitArr[0];
                        // The source unit is the first listed subunit, the member with the
                        // smallest unsigned value. An empty list makes the indexer throw, and the
                        // method then returns 0. Symbols are filled as a side effect but are not
                        // used here.
                        List<DimensionalSubUnit> subUnits = LoadUnitsSymbol(designUnit, conversionType);
                        var fromUnit = subUnits[0].UnitName;

                        // Five arguments bind to the first Convert overload, which resolves the
                        // types again from the source and design unit.
                        uM = Convert(value, designUnit, fromUnit, subUnit, conversionType);

                    }
                    else
                    {
                        return value;
                    }


                    if (uM != null)
                    {
                        // A failed conversion leaves ConvertedValue null, so this cast throws
                        // InvalidOperationException and the catch returns 0.
                        returnVal = (double)uM.ConvertedValue;
                        if (fractionalDigits != null)
                        {
                            // Math.Round rounds midpoints to even by default, and 1491.3998 with 2
                            // digits gives 1491.4. A digit count outside 0 to 15 throws
                            // ArgumentOutOfRangeException. returnVal already holds the unrounded
                            // value at that point, so the catch returns it unrounded.
                            returnVal = Math.Round((double)uM.ConvertedValue, (int)fractionalDigits);
                        }
                    }
                }
                catch (Exception)
                {
                    return returnVal;
                }
            }
            return returnVal;
        }

        public static UnitConversionModel ConversionByUnitType(double value, string designUnit, string fromUnit, string toUnit, string conversionSource)
        {
            // Convert catches its own exceptions, so this fallback covers only anything escaping
            // it. Its result leaves ConversionSource unset, unlike the results Convert builds.
            try
            {
                return Convert(value, designUnit, fromUnit, toUnit, conversionSource);
            }
            catch (Exception ex)
            {
                return new UnitConversionModel()
                {
                    OriginalValue = value,
                    UnitType = designUnit,
                    FromUnit = fromUnit,
                    ToUnit = toUnit,
                    ConvertedValue = null,
                    ErrorMessage = ex?.Message
                };
            }
        }
        /// <summary>
        /// Each get builds a new list, so changes a caller makes do not affect later reads. Every
        /// tuple holds a size label, a unit name and a number. The sixteen inch rows run from 1/32
        /// to 1/2 in 1/32 steps, and the sixteen millimeter rows carry the same numbers in the same
        /// order, so 1/4 inch and 6.35 millimeter both map to 0.00635.
        /// </summary>
        public static List<Tuple<string, string, double?>> TableParameterMapping
        {
            get
            {
                return new List<Tuple<string, string, double?>>()
                {
                    new Tuple<string, string, double?>("1/32","inch",0.00079375),
                    new Tuple<string, string, double?>("1/16","inch",0.0015875),
                    new Tuple<string, string, double?>("3/32","inch",0.00238125),
                    new Tuple<string, string, double?>("1/8","inch",0.003175),
                    new Tuple<string, string, double?>("5/32","inch",0.00396875),
                    new Tuple<string, string, double?>("3/16","inch",0.0047625),
                    new Tuple<string, string, double?>("7/32","inch",0.00555625),
                    new Tuple<string, string, double?>("1/4","inch",0.00635),
                    new Tuple<string, string, double?>("9/32","inch",0.00714375),
                    new Tuple<string, string, double?>("5/16","inch",0.0079375),
                    new Tuple<string, string, double?>("11/32","inch",0.00873125),
                    new Tuple<string, string, double?>("3/8","inch",0.009525),
                    new Tuple<string, string, double?>("13/32","inch",0.01031875),
                    new Tuple<string, string, double?>("7/16","inch",0.0111125),
                    new Tuple<string, string, double?>("15/32","inch",0.01190625),
                    new Tuple<string, string, double?>("1/2","inch",0.0127),

                    new Tuple<string, string, double?>("0.79375","millimeter",0.00079375),
                    new Tuple<string, string, double?>("1.5875","millimeter",0.0015875),
                    new Tuple<string, string, double?>("2.38125","millimeter",0.00238125),
                    new Tuple<string, string, double?>("3.175","millimeter",0.003175),
                    new Tuple<string, string, double?>("3.96875","millimeter",0.00396875),
                    new Tuple<string, string, double?>("4.7625","millimeter",0.0047625),
                    new Tuple<string, string, double?>("5.55625","millimeter",0.00555625),
                    new Tuple<string, string, double?>("6.35","millimeter",0.00635),
                    new Tuple<string, string, double?>("7.14375","millimeter",0.00714375),
                    new Tuple<string, string, double?>("7.9375","millimeter",0.0079375),
                    new Tuple<string, string, double?>("8.73125","millimeter",0.00873125),
                    new Tuple<string, string, double?>("9.525","millimeter",0.009525),
                    new Tuple<string, string, double?>("10.31875","millimeter",0.01031875),
                    new Tuple<string, string, double?>("11.1125","millimeter",0.0111125),
                    new Tuple<string, string, double?>("11.90625","millimeter",0.01190625),
                    new Tuple<string, string, double?>("12.7","millimeter",0.0127),
                };
            }
        }
    }
}
