using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    /// <summary>
    /// Base for the cooling-tower metrics. Subclasses supply CanRun and Solve, and share the
    /// decomposition, rounding and placeholder-building helpers below.
    /// </summary>
    public abstract class PerformanceMetric
    {
        #region PROPERTIES

        /// <summary>
        /// This is the order in which to display the performance metric
        /// </summary>
        public abstract int SortOrder { get; }
        #endregion
        /// <summary>
        /// Maps each unit system to the subunit name used for a species or temperature identifier.
        /// US and Metric differ only in temperature, degF versus degC.
        /// </summary>
        protected static readonly Dictionary<UnitSystem, Dictionary<string, string>> DisplayUnits = new Dictionary<UnitSystem, Dictionary<string, string>>
            {
                {UnitSystem.US,new Dictionary<string, string>
                    {
                        {Calcium.SHORT_NAME, SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {Silica.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
                        {HPMA.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
                        { Zinc.SHORT_NAME, SpeciesSubunit.Ppm.ToString() },
                        {Temperature.Identifier, Temperature.Subunit.Fahrenheit.ToString()},
						            {HEDP.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
						            { PolyacrylicAcid.SHORT_NAME, SpeciesSubunit.Ppm.ToString() }
                    }},
                {UnitSystem.SI, new Dictionary<string, string>
                    {
                        {Calcium.SHORT_NAME, SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {Silica.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
                        {HPMA.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
                        { Zinc.SHORT_NAME, SpeciesSubunit.Ppm.ToString() },
                        {Temperature.Identifier, Temperature.Subunit.Celsius.ToString()},
						            {HEDP.SHORT_NAME, SpeciesSubunit.Ppm.ToString()},
						            { PolyacrylicAcid.SHORT_NAME, SpeciesSubunit.Ppm.ToString() }

                    }}
            };

        #region CONSTANTS 
        public static int DefaultStringBuilderCapacity { get { return 200; } }
        public static int HtiSignificantFigures { get { return 3; } }

        public static int CaSignificantFigures { get { return 3; } }

        /// <summary>
        /// this is a threshold value for the saturation index.
        /// if anything below this is considered as no value(not applicable)
        /// </summary>
        public static double SaturationRatioValueThreshold { get { return 0.05; } }
        #endregion
        #region METHODS
        public abstract PerformanceMetricResult Solve(System.Globalization.CultureInfo ci,
                                                        Stream towerWater,
                                                        List<ProductInfo> products,
                                                        CWOData cwoData,
                                                        UnitSystem preferredUnit);

        protected void ValidateInputs(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Solve implementations are expected to call this first. Any input that CanRun rejects
            // throws, with the error tied to cwoData whichever argument caused it.
            if (!CanRun(towerWater, products, cwoData))
                throw new System.ArgumentOutOfRangeException("cwoData");
        }

        public abstract bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData);

        protected double ApplyThreshold(double saturationRatio)
        {
            return saturationRatio > SaturationRatioValueThreshold
                                        ? saturationRatio
                                        : 0;
        }

        protected bool HasBromineBiocide(List<ProductInfo> products)
        {
            // A null product list counts as no bromine. A product qualifies only by its role and a
            // BrEquivalenceFactor above zero, so an oxidizer with factor 0 does not count.
            return products == null ? false : products.Any(p => (p.ProductRole == ProductRoles.OxidizingBiocide || p.ProductRole == ProductRoles.BromideSource) && p.BrEquivalenceFactor > 0.0);
        }

        protected bool HasIsothiazolone(List<ProductInfo> products)
        {
            return products == null ? false : products.Any(p => p.HasIsothiazolone);
        }


        /// <summary>
        /// Returns the surviving fraction of an active, 1/(k*HTI/ln2 + 1), where k is the
        /// hydrolysis rate plus FRC (as Cl2) times the chlorine rate. Example: k = 0.0096/h and HTI
        /// = 72 h give about 0.50. An HTI of 0 or a k of 0 gives 1.
        /// </summary>
        protected static double GetDecompFactor(string activeName, Time HTI, Chlorine FRC)
        {
            if (Constants.DEGRADED_ACTIVES.ContainsKey(activeName))
            {
                var curActive = Constants.DEGRADED_ACTIVES[activeName];
                var totalDecompRate = curActive.RateConstantOfHydrolysis + FRC[SpeciesSubunit.Ppm] * curActive.RateConstantOfChlorine;
                return 1.0 / ((totalDecompRate * HTI / Math.Log(2.0)) + 1.0);
            }
            else
            {
                // Unlisted actives are treated as not decomposing, so dividing by this factor
                // leaves them unchanged.
                return 1.0;
            }
        }

        /// <summary>
        /// Works back from the measured species to the orthophosphate present before any
        /// polyphosphate broke down. Each polyphosphate divided by its surviving fraction gives its
        /// initial amount, and the growth is subtracted from the current orthophosphate.
        /// </summary>
        protected static Orthophosphate GetInitialOrthoPhosphate(Orthophosphate curOrthoPO4,
          Pyrophosphate curPyroPO4, Polyphosphate curPolyPO4,
          HexametaPO4 curHexaMetaPO4, MetaPO4 curMetaPO4, Time HTI, Chlorine FRC)
        {
            // Each poly species is read as_PO4 so that its decomposed share is in the same basis
            // as the orthophosphate it subtracts from.
            var hexaPo4 = curHexaMetaPO4[SpeciesSubunit.PpmAsPO4] / GetDecompFactor(curHexaMetaPO4.ShortName, HTI, FRC);
            var metaPO4 = curMetaPO4[SpeciesSubunit.PpmAsPO4] / GetDecompFactor(curMetaPO4.ShortName, HTI, FRC);
            var pyroPO4 = curPyroPO4[SpeciesSubunit.PpmAsPO4] / GetDecompFactor(curPyroPO4.ShortName, HTI, FRC);
            var polyPO4 = curPolyPO4[SpeciesSubunit.PpmAsPO4] / GetDecompFactor(curPolyPO4.ShortName, HTI, FRC);

            // Example: 5 ppm ortho and 2 ppm pyro with a factor of 0.5 gives an initial pyro of 4,
            // so 5 - (4 - 2) = 3 ppm initial ortho.
            var initOrthoPO4 = (curOrthoPO4[SpeciesSubunit.Ppm]) - (hexaPo4 - curHexaMetaPO4[SpeciesSubunit.PpmAsPO4])
                - (metaPO4 - curMetaPO4[SpeciesSubunit.PpmAsPO4]) - (polyPO4 - curPolyPO4[SpeciesSubunit.PpmAsPO4]) - (pyroPO4 - curPyroPO4[SpeciesSubunit.PpmAsPO4]);

            // Heavy decomposition can make the result negative; anything below 1e-6 ppm is
            // reported as 0.
            if (initOrthoPO4 < Constants.VERY_SMALL_PO4_PPM_VALUE)
                initOrthoPO4 = 0;

            return new Orthophosphate(initOrthoPO4, SpeciesSubunit.Ppm);
        }
        /// <summary>
        /// Formats resource messages from Names to convert place-holders in the syntax: {0:1,000.#:as_PO4} to
        /// a properly formatted string carrying the proper scientific super/sub scripts for the species. Since
        /// this library cannot carry any hard Unicode characters (only ASCII can be used) we cannot 
        /// encode the important uncle symbols directly in Names.Resx.  this is why we have to apply a CLR token-based
        /// conversion method to get the proper scientific formatting
        /// an array of subUnits is passed in, and indexed from left to right where literal {0} {1} {2}... are
        /// defined properly in the message. So a message like: 
        ///         "Scale formation risk: SI: {0:1,000.#:as_SiO2}..{1:1,000.#:as_ZnO2}.."
        /// has to have two subUnits with them passed in precisely in that sequence, 'as_SiO2', and 'as_ZnO2'
        /// </summary>
        private static IEnumerable<string> GetArgs(params string[] subUnits)
        {
            // Builds one placeholder per subunit, numbered by its position, so callers must pass
            // the subunits in the same order as {0}, {1} and so on appear in the message.
            for (int i = 0; i < subUnits.Length; i++)
            {
                var elem = "{" +
                           String.Format("{0}:#,##0.#", i) + 
                           ":" + subUnits[i] + ": a" + "}";
                yield return elem;
            }
        }
        protected static string FormatResource(string message, params string[] subUnits)
        {
            // The message is formatted with placeholder strings, not values, so its {n} slots come
            // out as new tokens for a later formatting pass. A message with more slots than
            // subunits throws FormatException.
            return String.Format(message, GetArgs(subUnits).ToArray());
        }

        /// <summary>
        /// Formats using only the species tokenization (for parts of strings that must be built up like in Concat() 
        /// method) IMPORTANT:  tokenNumber cannot be more than 9 because this function will type-format
        /// any placeholders that are like: {10} etc. to /{1} and then puts a 0 on the end and that may not be what
        /// the developer intended
        /// </summary>
        /// <param name="subUnit">{subUnit} - Name of the species to format</param>
        /// <param name="tokenNumber">Default = 0 - Integer {tokenNumber} to use in token string FOR example: the tokenNumber 1 will
        /// be {1}. useful for mult-part species strings i.e. Fe as Fe2O3 translates to two tokens: 
        /// {0:1,000.#:as_Fe} + 2 = = a literal One subscript character and {1:1,000.#:as_O} which is formatted
        /// as the letter 'O'</param>
        protected static string FormatSpecies(string subUnit, int tokenNumber = 0)
        {
            var arg = "{{" +
                       String.Format("{0}:#,##0.#", tokenNumber) +
                       ":" + subUnit + ": a" + "}}";
            // The token holds no {n} slot of its own, so formatting it with no arguments only
            // turns the doubled braces into single ones.
            return string.Format(arg);
        }

        /// <summary>
        /// Replaces the subUnit (symbol representation of a species to be formatted AS a literal description) 
        /// with the actual description of the solver. i.e. "pH Max Limit for Inorganic" in this example with the replace
        /// in the description containin {0:default:description}
        /// </summary>
        /// <param name="subUnit">The species to format as its description</param>
        /// <param name="tokenNumber">The tokenized placeholder #</param>
        protected static string FormatSpeciesUsingDescription(string subUnit, int tokenNumber = 0)
        {
            // Same token shape as FormatSpecies, but ending in " d" instead of " a", which selects
            // the description form of the species.
            var arg = "{" +
                       String.Format("{0}:#,##0.#", tokenNumber) +
                       ":" + subUnit + ": d" + "}";
            return string.Format(arg, subUnit);
        }

        protected static string FormatSpeciesAsSigFigUsingDescription(int significantFiguresNumber, string subUnit, int tokenNumber = 0)
        {
            // Puts SigFigN in the numeric-format position instead of #,##0.#, so the later
            // formatting pass rounds to N significant figures.
            var arg = "{{" +
                       String.Format("{0}:SigFig{1}:{2}", tokenNumber, significantFiguresNumber, subUnit) +
                       ": d" + "}}";
            return string.Format(arg);
        }
        protected static string FormatSpeciesAsSigFig(int significantFiguresNumber, string subUnit, int tokenNumber = 0)
        {
            var arg = "{{" +
                       String.Format("{0}:SigFig{1}:{2}", tokenNumber, significantFiguresNumber, subUnit) +
                       ": a" + "}}";
            return string.Format(arg);
        }

        protected double RoundSaturationIndex(double si)
        {
            int _;
            // Saturation indices use the same significant-figure count as HTI, currently 3; the
            // digit count from the out parameter is discarded.
            return si.RoundSignificantFigures(HtiSignificantFigures, out _);
        }
        protected double RoundConcentration(double c)
        {
            // AwayFromZero makes 2.25 round to 2.3, where the default banker's rounding would give
            // 2.2.
            return Math.Round(c, 1, MidpointRounding.AwayFromZero);
        }

        protected double RoundpH(double pH)
        {
            return Math.Round(pH, 1, MidpointRounding.AwayFromZero);
        }

        protected double RoundHoldingTimeIndex(double hti)
        {
            int _;
            return hti.RoundSignificantFigures(HtiSignificantFigures, out _);
        }
        protected double RoundTemperature(double temp)
        {
            // Temperatures are shown as whole degrees, with halves rounded away from zero.
            return Math.Round(temp, 0, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
