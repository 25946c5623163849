/*
 * Base class for performance metrics evaluated on treated cooling-tower water. Derived metrics
 * supply a sort order, a CanRun test and a Solve that returns an OTOPerformanceMetricResult. The
 * base supplies shared constants, per-unit-system display units, product-role checks, builders for
 * unit-aware composite format strings and rounding helpers. ValidateInputs turns a false CanRun
 * into an exception. The manager filters metrics with CanRun before calling Solve, passing a
 * stream speciated at the simulation temperature together with the pH at 25 °C.
 */
using System.Globalization;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics.CodeAnalysis;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Every constant and helper here is static or protected, so derived metrics share one
    /// DisplayUnits table and the same thresholds and rounding rules.
    /// </summary>
    public abstract class OTOPerformanceMetric
    {
        #region Constants

        /// <summary>
        /// Gets the Default StringBuilder Capacity.
        /// </summary>
        [SuppressMessage(category: "Microsoft.Performance", checkId: "CA1802", Justification = "Used by derived classes")]
        public static int DefaultStringBuilderCapacity => 200;

        /// <summary>
        /// Gets the HTI Significant Figures.
        /// </summary>
        [SuppressMessage(category: "Microsoft.Performance", checkId: "CA1802", Justification = "Used by derived classes")]
        public static int HtiSignificantFigures => 3;

        /// <summary>
        /// Gets the CA Significant Figures.
        /// </summary>
        [SuppressMessage(category: "Microsoft.Performance", checkId: "CA1802", Justification = "Used by derived classes")]
        public static int CaSignificantFigures => 3;

        /// <summary>
        /// Gets the Saturation Ratio Value Threshold.
        /// </summary>
        [SuppressMessage(category: "Microsoft.Performance", checkId: "CA1802", Justification = "Used by derived classes")]
        public static double SaturationRatioValueThreshold => 0.05;

        /// <summary>
        /// Gets the Display Units.
        /// </summary>
        protected static readonly Dictionary<UnitSystem, Dictionary<string, string>> DisplayUnits = new Dictionary<UnitSystem, Dictionary<string, string>>
        {
            {
                UnitSystem.SI,
                new Dictionary<string, string>
                {
                    { "Ca", Species.SpeciesSubunit.MilligramPerLiterAsCaCO3.ToString() },
                    { "SiO2", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "HPMA", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "Zn", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "Temperature", Temperature.Subunit.Celsius.ToString() },
                    {"HEDP", Species.SpeciesSubunit.MilligramPerLiter.ToString()},
                    {"PAA", Species.SpeciesSubunit.MilligramPerLiter.ToString()}
                }
            },
            {
                UnitSystem.US,
                new Dictionary<string, string>
                {
                    { "Ca", Species.SpeciesSubunit.MilligramPerLiterAsCaCO3.ToString() },
                    { "SiO2", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "HPMA", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "Zn", Species.SpeciesSubunit.MilligramPerLiter.ToString() },
                    { "Temperature", Temperature.Subunit.Fahrenheit.ToString() },
                    {"HEDP", Species.SpeciesSubunit.MilligramPerLiter.ToString()},
                    {"PAA", Species.SpeciesSubunit.MilligramPerLiter.ToString()}
                }
            }
        };
        #endregion

        #region Properties

        /// <summary>
        /// Gets the sort order of the metric.
        /// </summary>
        public abstract int SortOrder { get; }

        #endregion

        #region Methods

        /// <summary>
        /// The Solve
        /// </summary>
        /// <param name="ci">The ci<see cref="CultureInfo"/></param>
        /// <param name="treatedWater">The treated water<see cref="Stream"/></param>
        /// <param name="products">The products<see cref="List{Product}"/></param>
        /// <param name="otoData">The ot data<see cref="OTOData"/></param>
        /// <param name="pHAt25C">The pH at 25 C<see cref="double"/></param>
        /// <param name="preferredUnit">The preferredUnit<see cref="UnitSystem"/></param>
        /// <returns>The <see cref="OTOPerformanceMetricResult"/></returns>
        public abstract OTOPerformanceMetricResult Solve(CultureInfo ci, Streams.Stream treatedWater, List<ProductInfo> products, OTOData otoData, double pHAt25C, UnitSystem preferredUnit);

        /// <summary>
        /// The manager uses this as a filter before starting Solve, and ValidateInputs uses it as a
        /// guard inside Solve, so it should have no side effects.
        /// </summary>
        public abstract bool CanRun(Streams.Stream treatedWater, List<ProductInfo> products, OTOData otoData);

        /// <summary>
        /// Any false CanRun result is reported against otoData, whichever of the three inputs
        /// caused it.
        /// </summary>
        protected void ValidateInputs(Streams.Stream towerWater, List<ProductInfo> products, OTOData otoData)
        {
            if (!this.CanRun(towerWater, products, otoData))
            {
                throw new ArgumentOutOfRangeException(nameof(otoData));
            }
        }

        /// <summary>
        /// The comparison is strict: 0.05 becomes 0, 0.06 stays 0.06, and any negative ratio
        /// becomes 0.
        /// </summary>
        protected double ApplyThreshold(double saturationRatio)
        {
            return saturationRatio > OTOPerformanceMetric.SaturationRatioValueThreshold ? saturationRatio : 0;
        }

        /// <summary>
        /// A null list gives false; a product counts only if its role is oxidizing biocide or
        /// bromide source and its Br equivalence factor is above zero.
        /// </summary>
        protected bool HasBromineBiocide(List<ProductInfo> products)
        {
            return products?.Any(p => (p.ProductRole == ProductRoles.OxidizingBiocide || p.ProductRole == ProductRoles.BromideSource) && p.BrEquivalenceFactor > 0) ?? false;
        }

        /// <summary>
        /// A null list gives false; otherwise true if any single product reports an isothiazolone.
        /// </summary>
        protected bool HasIsothiazolone(List<ProductInfo> products)
        {
            return products?.Any(p => p.HasIsothiazolone) ?? false;
        }

        /// <summary>
        /// Yields one placeholder per subunit, numbered by position; doubled braces escape to
        /// literal braces, so subunits X and Y give {0:#,##0.#:X: a} and {1:#,##0.#:Y: a}.
        /// </summary>
        private static IEnumerable<string> GetArgs(params string[] subUnits)
        {
            for (var i = 0; i < subUnits.Length; i++)
            {
                yield return $"{{{i}:#,##0.#:{subUnits[i]}: a}}";
            }
        }

        /// <summary>
        /// The generated placeholders are substituted into the message's own {0}, {1} slots,
        /// producing a new format string whose unit-aware placeholders are filled later; a message
        /// index beyond the number of subunits makes string.Format throw FormatException.
        /// </summary>
        protected static string FormatResource(string message, params string[] subUnits)
        {
            return string.Format(message, GetArgs(subUnits).ToArray());
        }

        protected static string FormatSpecies(string subUnit)
        {
            // Builds a single index-0 placeholder with the same numeric pattern as GetArgs; the
            // only difference from the Description variant is the trailing a versus d token.
            return $"{{0:#,##0.#:{subUnit}: a}}";
        }

        protected static string FormatSpeciesUsingDescription(string subUnit)
        {
            return $"{{0:#,##0.#:{subUnit}: d}}";
        }

        protected static string FormatSpeciesAsSigFigUsingDescription(int significantFiguresNumber, string subUnit)
        {
            // The significant-figure count becomes part of the format name, so 3 with subunit X
            // gives {0:SigFig3:X: d}.
            return $"{{0:SigFig{significantFiguresNumber}:{subUnit}: d}}";
        }

        protected static string FormatSpeciesAsSigFig(int significantFiguresNumber, string subUnit)
        {
            return $"{{0:SigFig{significantFiguresNumber}:{subUnit}: a}}";
        }

        /// <summary>
        /// Uses HtiSignificantFigures, currently 3, and discards the out value from the rounding
        /// call.
        /// </summary>
        protected double RoundSaturationIndex(double si)
        {
            return si.RoundSignificantFigures(OTOPerformanceMetric.HtiSignificantFigures, out _);
        }

        /// <summary>
        /// One decimal with midpoint away from zero, so 2.25 becomes 2.3 and -2.25 becomes -2.3.
        /// </summary>
        protected double RoundConcentration(double c)
        {
            return Math.Round(c, 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same rule as concentrations: a pH of 7.45 rounds to 7.5.
        /// </summary>
        protected double RoundpH(double pH)
        {
            return Math.Round(pH, 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Also 3 significant figures, from the same constant used for saturation indexes.
        /// </summary>
        protected double RoundHoldingTimeIndex(double hti)
        {
            return hti.RoundSignificantFigures(OTOPerformanceMetric.HtiSignificantFigures, out _);
        }

        /// <summary>
        /// Rounds to a whole degree with midpoint away from zero, so 72.5 becomes 73 and -0.5
        /// becomes -1.
        /// </summary>
        protected double RoundTemperature(double temp)
        {
            return Math.Round(temp, 0, MidpointRounding.AwayFromZero);
        }

        #endregion
    }
}
