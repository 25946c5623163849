/*
 * Turns a value into display text by looking up a composite format string, first by unit system
 * and then by usage key, and passing it with the culture to string.Format. The static constructor
 * fills the SI and US tables with the same eleven keys. The two tables differ only in the
 * temperature entry, Celsius versus Fahrenheit. Each entry hands the value a custom format made of
 * a number pattern, a subunit name and a trailing ": a". How that text is read is up to the
 * value's own formatting.
 */
using System.Collections.Generic;
using System.Globalization;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    /// <summary>
    /// Bratero Game CWO Unit Formatter
    /// </summary>
    public static class Formatter
    {
        /// <summary>
        /// Gets or sets the formats.
        /// </summary>
        /// <value>
        /// The formats.
        /// </value>

        public static Dictionary<UnitSystem, Dictionary<string, string>> Formats
        {
            // The table is publicly settable, so replacing it or its inner dictionaries changes
            // what every later FormatString call produces.
            get;
            set;
        }


        static Formatter()
        {
            // Doubled braces in the temperature entries escape to literal braces, so string.Format
            // builds "{0:N0:" plus the subunit name plus ": a}". The sea-water keys allow two
            // decimals where the others allow one.
            Formats = new Dictionary<UnitSystem, Dictionary<string, string>>()
            {
                {
                    UnitSystem.SI, new Dictionary<string, string>()
                    {
                        { "Ca", "{0:#,##0.#:" + SpeciesSubunit.PpmAsCaCO3.ToString() + ": a}" },
                        { "SiO2", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "HPMA", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "Zn", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "Temperature",  string.Format("{{{0}:N0:{1}: a}}",0, Temperature.Subunit.Celsius.ToString()) },
                        { "HEDP", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAA", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAAQuad", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "HEDPSeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAASeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAAQuadSeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                    }
                },
                {
                    UnitSystem.US, new Dictionary<string, string>()
                    {
                        { "Ca", "{0:#,##0.#:" + SpeciesSubunit.PpmAsCaCO3.ToString() + ": a}" },
                        { "SiO2", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "HPMA", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "Zn", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "Temperature",  string.Format("{{{0}:N0:{1}: a}}",0, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit.ToString()) },
                        { "HEDP", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                    { "PAA", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                    { "PAAQuad", "{0:#,##0.#:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                    { "HEDPSeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAASeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                        { "PAAQuadSeaWater", "{0:#,##0.##:" + SpeciesSubunit.Ppm.ToString() + ": a}" },
                    }
                }
            };
        }


        public static string FormatString(CultureInfo ci, object value, UnitSystem unitSystem, string usageKey)
        {
            // An unknown unit system or usage key throws KeyNotFoundException from the dictionary
            // indexer before any formatting happens.
            return string.Format(ci, Formats[unitSystem][usageKey], value);
        }
    }
}
