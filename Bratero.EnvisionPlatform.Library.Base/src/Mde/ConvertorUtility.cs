/*
 * Keeps a map from unit display symbols to unit names and converts numbers between subunits of one
 * dimension. The map is filled once in the static constructor. ConvertUsingSubunit picks the
 * dimension by name, parses both subunit strings into the imported library's Volume or Mass
 * subunit enum, and calls that library's conversion. The Unit and Unitless categories pass the
 * number through unchanged. Any other dimension name gives NaN rather than an exception.
 */
using static Velrirel.Numerics.SI.Volume;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    public static class ConvertorUtility
    {
        /// <summary>
        /// Public and static, so callers share one instance and can change it. Keys are display
        /// symbols such as "gal" and values are names such as "gallon".
        /// </summary>
        public static Dictionary<string, string> mUnitValues;

        static ConvertorUtility()
        {
            InitConversionUnitMapCollection();
        }

        private static void InitConversionUnitMapCollection()
        {
            // Keys compare case-sensitively, so "Mg" (megagram) and "mg" (milligram) are separate
            // entries. A repeated key would make this initializer throw when the type is first
            // used.
            mUnitValues = new Dictionary<string, string>
            {
                //Volume 
                {"m³", "cubic_meter"},
                {"Ym³", "cubic_yottameter"},
                {"Zm³", "cubic_zettameter"},
                {"Em³", "cubic_exameter"},
                {"Pm³", "cubic_petameter"},
                {"Tm³", "cubic_terameter"},
                {"Gm³", "cubic_gigameter"},
                {"Mm³", "cubic_megameter"},
                {"km³", "cubic_kilometer"},
                {"hm³", "cubic_hectometer"},
                {"dam³", "cubic_decameter"},
                {"dm³", "cubic_decimeter"},
                {"cm³", "cubic_centimeter"},
                {"mm³", "cubic_millimeter"},
                {"µm³", "cubic_micrometer"},
                {"nm³", "cubic_nanometer"},
                {"pm³", "cubic_picometer"},
                {"fm³", "cubic_femtometer"},
                {"am³", "cubic_attometer"},
                {"zm³", "cubic_zeptometer"},
                {"ym³", "cubic_yoctometer"},
                {"L", "liter"},
                {"mile³", "cubic_mile"},
                {"cord", "cord"},
                {"yd³", "cubic_yard"},
                {"ft³", "cubic_foot"},
                {"bu", "bushel"},
                {"dry qt", "quart_dry"},
                {"gal", "gallon"},
                {"gal (imperial)", "gallon_imperial"},
                {"pk", "peck"},
                {"liq qt", "quart_liquid"},
                {"cup", "cup"},
                {"liq pt", "pint_liquid"},
                {"dry pt", "pint_dry"},
                {"in³", "cubic_inch"},
                {"tbsp", "tablespoon"},
                {"fl oz (imperial)", "fluid_ounce_imperial"},
                {"fl oz", "fluid_ounce"},
                {"tsp", "teaspoon"},
                {"bbl", "oil_barrel"},
                {"hL", "hectoliter"},
                {"mL", "milliliter"},
                {"1000 gal", "thousand_gallon"},
                {"kL", "kiloliter"},

                //Mass
                {"kg", "kilogram"},
                {"Yg", "yottagram"},
                {"Zg", "zettagram"},
                {"Eg", "exagram"},
                {"Pg", "petagram"},
                {"Tg", "teragram"},
                {"Gg", "gigagram"},
                {"Mg", "megagram"},
                {"hg", "hectogram"},
                {"dag", "decagram"},
                {"g", "gram"},
                {"dg", "decigram"},
                {"cg", "centigram"},
                {"mg", "milligram"},
                {"µg", "microgram"},
                {"ng", "nanogram"},
                {"pg", "picogram"},
                {"fg", "femtogram"},
                {"ag", "attogram"},
                {"zg", "zeptogram"},
                {"yg", "yoctogram"},
                {"T", "ton_metric"},
                {"CD", "carat"},
                {"AT", "ton_assay"},
                {"ton", "ton"},
                {"lb (troy)", "pound_troy"},
                {"lb", "pound"},
                {"oz (troy)", "ounce_troy"},
                {"oz", "ounce"},
                {"gr", "grain"}
            };
        }

        public static double ConvertUsingSubunit(string dimensionalUnit, string dimensionalSubunit_From,
            string dimensionalSubunit_To, double paramValue)
        {
            // All three strings must be non-blank, even for Unit and Unitless, where the subunits
            // are never parsed.
            if (string.IsNullOrWhiteSpace(dimensionalUnit) ||
                string.IsNullOrWhiteSpace(dimensionalSubunit_From) ||
                string.IsNullOrWhiteSpace(dimensionalSubunit_To))
            {
                throw new ArgumentException("Invalid dimensionalUnit or dimensionalSubunit.");
            }

            // Only the subunits are trimmed. The dimension name is matched exactly and
            // case-sensitively, so " Volume" or "volume" matches no case and gives NaN.
            dimensionalSubunit_From = dimensionalSubunit_From.Trim();
            dimensionalSubunit_To = dimensionalSubunit_To.Trim();

            // Left as NaN for any dimension the switch does not list, e.g. "Length".
            double value = double.NaN;
            switch (dimensionalUnit)
            {
                case "Volume":
                    // Enum.Parse accepts an enum member name or a numeric string. Any other text,
                    // such as a display symbol like "m³", throws ArgumentException.
                    Subunit normalizedSubunitEnum_Volume =
                        (Subunit)Enum.Parse(typeof(Subunit), dimensionalSubunit_From);
                    Subunit convertedSubunitEnum_Volume = (Subunit)Enum.Parse(typeof(Subunit), dimensionalSubunit_To);
                    value = Conversions.Convert(paramValue, normalizedSubunitEnum_Volume, convertedSubunitEnum_Volume);
                    break;
                case "Mass":
                    Velrirel.Numerics.SI.Mass.Subunit normalizedSubunitEnum_Mass =
                       (Velrirel.Numerics.SI.Mass.Subunit)Enum.Parse(typeof(Velrirel.Numerics.SI.Mass.Subunit), dimensionalSubunit_From);
                    Velrirel.Numerics.SI.Mass.Subunit convertedSubunitEnum_Mass = (Velrirel.Numerics.SI.Mass.Subunit)Enum.Parse(typeof(Velrirel.Numerics.SI.Mass.Subunit), dimensionalSubunit_To);
                    value = Velrirel.Numerics.SI.Mass.Conversions.Convert(paramValue, normalizedSubunitEnum_Mass, convertedSubunitEnum_Mass);
                    break;
                // Both category names match Constants.UNIT and Constants.UNIT_LESS. The value is
                // returned as is because these categories have no subunits.
                case "Unit":
                case "Unitless":
                    value = paramValue;
                    break;
            }

            return value;
        }
    }
}
