/*
 * Recommends reverse-osmosis treatment products for a stream and supplies per-product scaling
 * limits. GetRecommenedProduct switches on the system type. Seawater picks by feed flow alone,
 * second-pass seawater returns one fixed list, and brackish runs an ordered chain of scaling and
 * flow checks where the first check that fires decides the result. Every branch builds a new
 * RecommendedROProduct holding a default product name and a list of acceptable names.
 * GetMaxSiValue reads limit tables keyed by product and species name; each table is built by its
 * factory the first time it is needed and then kept in a static field. Untreated limits come from
 * one table keyed only by species.
 */
using System;
using System.Collections.Generic;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Stream = Bratero.Modeling.Streams.Stream;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public static class ROProductRecommendationHelper
    {
        /// <summary>
        /// Lazily built limit tables, keyed by product name and then species name. Each stays null
        /// until GetMaxSiValue first needs that system type, and is then reused.
        /// </summary>
        private static Dictionary<string, Dictionary<string, double>> maxSiValuesSeaWater;
        private static Dictionary<string, Dictionary<string, double>> maxSiValuesBrackish;
        private static Dictionary<string, Dictionary<string, double>> maxSiValuesSecondPassSeaWater;
        /// <summary>
        /// Untreated limits are keyed by species name only, so one value applies whatever the
        /// system type or product.
        /// </summary>
        private static Dictionary<string, double> maxSiValuesUntreated;

        /// <summary>
        /// Upper bound on the CaSO4 anhydrite saturation index in the brackish chain. The test is
        /// strict, so a value of exactly 2.8 passes on to the silica check.
        /// </summary>
        private static readonly double CASO4_VALUE_LIMIT = 2.8;
        /// <summary>
        /// Feed flows under 600 gpm count as small systems, 600 to 8000 gpm inclusive as mid-size,
        /// and above 8000 gpm as large. The same bounds are used for seawater and brackish.
        /// </summary>
        private static readonly VolumeRate FEEDFLOW_SMALL_SYSTEM_LIMIT = new VolumeRate(600, VolumeRate.Subunit.gallon_per_minute);
        private static readonly VolumeRate FEEDFLOW_LARGE_SYSTEM_LIMIT = new VolumeRate(8000, VolumeRate.Subunit.gallon_per_minute);
        /// <summary>
        /// Bound on ReverseOsmosisModel.GetSiO2CorrectedSI for brackish streams, tested strictly
        /// and only after the anhydrite check has passed.
        /// </summary>
        private static readonly double SILICA_LIMIT = 2.2;
        /// <summary>
        /// Bound on the corrected calcium phosphate value from ReverseOsmosisModel, tested after
        /// silica and before calcite.
        /// </summary>
        private static readonly double Ca3PO42_LIMIT = 1.0;
        /// <summary>
        /// Total iron bound, used only for large brackish systems together with
        /// CALCITE_LIMIT_PC1850T.
        /// </summary>
        private static readonly TotalIron TOTAL_FE_LIMIT = new TotalIron(0.5, SpeciesSubunit.MilligramPerLiter);
        /// <summary>
        /// Dominant CaCO3 saturation bound for large brackish systems. At or below it, with iron
        /// also at or below its bound, PC-1850T becomes the default.
        /// </summary>
        private static readonly double CALCITE_LIMIT_PC1850T = 90;
        /// <summary>
        /// Dominant CaCO3 saturation bound checked earlier in the brackish chain; above it the
        /// calcite list is returned. Any stream reaching the large-flow branch is therefore at or
        /// below 175.
        /// </summary>
        private static readonly double CALCITE_LIMIT_NOT_PC510T = 175;
        /// <summary>
        /// PC-1638T dose bound of 0.7 mg/L. Only a dose strictly below it counts as low, so exactly
        /// 0.7 is treated as meeting the limit.
        /// </summary>
        private static readonly Dosage PC1638T_DOSAGE_LIMIT = new Dosage(0.7, SpeciesSubunit.MilligramPerLiter);

        /// <summary>
        /// Brackish checks run in a fixed order, so a stream exceeding several limits gets the list
        /// of the earliest one: anhydrite, then corrected silica, then calcium phosphate, then
        /// calcite, then feed flow. Example: anhydrite SI 1.5, corrected silica SI 1.0, phosphate
        /// SR 0.5, calcite 120 and 700 gpm fail the first four tests, and 700 lies within
        /// 600..8000, so PC-191T is the default. Reordering the checks changes which product wins
        /// for such streams.
        /// </summary>
        public static RecommendedROProduct GetRecommenedProduct(Stream stream, SystemTypes systemType, Dosage PC1638T_Dosage, MassRate PC1638T_Usage, VolumeRate feedVolumeRate)
        {
            switch (systemType)
            {
                case SystemTypes.Seawater:
                    // Seawater recommendations depend on feed flow alone; the stream and dose
                    // arguments are not consulted.
                    return GetSeawaterProducts(feedVolumeRate);
                case SystemTypes.Brackish:
                    {
                        // The ContainsKey guard lets a stream without an anhydrite index skip this
                        // test instead of throwing from the indexer.
                        if (stream.SaturationIndices.ContainsKey(ScalingSpecies.CaSO4_Anhydrite) && stream.SaturationIndices[ScalingSpecies.CaSO4_Anhydrite] > CASO4_VALUE_LIMIT) return GetProductsForCaSO4GreaterThanSetLimit();
                        if (ReverseOsmosisModel.GetSiO2CorrectedSI(stream) > SILICA_LIMIT) return GetProductsForSilicaGreaterThanSetLimit();
                        if (ReverseOsmosisModel.GetCalciumPhosphateCorrectedSR(stream) > Ca3PO42_LIMIT) return GetTricalciumPhosphateProducts();
                        if (stream.GetDominantCaCO3Saturation() > CALCITE_LIMIT_NOT_PC510T) return GetProductsForCalciteSRGreaterThanSetLimit();
                        // Only this branch uses the stream's iron and the PC-1638T dose to choose
                        // a list.
                        if (feedVolumeRate > FEEDFLOW_LARGE_SYSTEM_LIMIT)
                            return GetProductsWhenFeedFlowGreaterThanSetLimit(stream, PC1638T_Dosage, PC1638T_Usage);
                        // Both ends are inclusive, so exactly 600 or exactly 8000 gpm lands here
                        // rather than in the small or large list.
                        if (feedVolumeRate >= FEEDFLOW_SMALL_SYSTEM_LIMIT && feedVolumeRate <= FEEDFLOW_LARGE_SYSTEM_LIMIT)
                            return GetProductsWhenFeedFlowBetweenSetLimit();
                        // Reached only for feed flow below 600 gpm, after every scaling check has
                        // passed.
                        return GetProductsWhenFeedFlowLesserThanSetLimit();
                    }
                case SystemTypes.SecondPassSeawater:
                    // Second-pass seawater ignores flow and water chemistry entirely.
                    return GetSecondPassSeaWaterProducts();
                default:
                    // Any system type other than the three handled values throws, so a new
                    // SystemTypes member needs a case here.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Treated lookups read the table for the system type, indexed by product and then species.
        /// The product must be a key of that table or the indexer throws, while a species missing
        /// from the product's entry falls through to the 1.0 default. Untreated lookups ignore
        /// systemType and product. Examples: Brackish, PC-510T, SiO2 gives 3.0; Seawater, PC-191T,
        /// CaF2 gives 1.0 because the seawater table has no CaF2; untreated TotalFe gives 0.05.
        /// </summary>
        public static double GetMaxSiValue(SystemTypes systemType, string product, string speciesName, bool isTreated)
        {
            if (isTreated)
            {
                switch (systemType)
                {
                    case SystemTypes.Seawater:
                        {
                            // Builds the seawater table on the first call only; later calls reuse
                            // the cached instance.
                            maxSiValuesSeaWater ??= GetMaxValuesSeaWater();
                            if(maxSiValuesSeaWater[product].ContainsKey(speciesName))
                                return maxSiValuesSeaWater[product][speciesName];
                            break;
                        }                        
                    case SystemTypes.SecondPassSeawater:
                        {
                            maxSiValuesSecondPassSeaWater ??= GetMaxValuesSecondPassSeaWater();
                            if (maxSiValuesSecondPassSeaWater[product].ContainsKey(speciesName))
                                return maxSiValuesSecondPassSeaWater[product][speciesName];
                            break;
                        }                        
                    case SystemTypes.Brackish:
                        {
                            maxSiValuesBrackish ??= GetMaxValuesBrackish();
                            if (maxSiValuesBrackish[product].ContainsKey(speciesName))
                                return maxSiValuesBrackish[product][speciesName];
                            break;
                        }
                }
            }
            else
            {
                maxSiValuesUntreated ??= GetMaxValuesUntreated();
                // Unlike the treated path there is no default here: a species name absent from the
                // untreated table makes the indexer throw.
                return maxSiValuesUntreated[speciesName];
            }

            // Returned when the species is not listed for that product, or when a system type has
            // no case in the treated switch.
            return 1.0;
        }

        /// <summary>
        /// Uses the same flow bounds as the brackish chain: above 8000 gpm, 600 to 8000 gpm
        /// inclusive, or below 600 gpm.
        /// </summary>
        private static RecommendedROProduct GetSeawaterProducts(VolumeRate feedVolumeRate)
        {
            if (feedVolumeRate > FEEDFLOW_LARGE_SYSTEM_LIMIT)
                return GetSeaWaterProductsForFeedFlowGreaterThanSetLimit();
            if (feedVolumeRate >= FEEDFLOW_SMALL_SYSTEM_LIMIT && feedVolumeRate <= FEEDFLOW_LARGE_SYSTEM_LIMIT)
                return GetSeaWaterProductsForFeedFlowBetweenSetLimit();
            // Small seawater systems get a single acceptable product, PC-391T, which the seawater
            // limit table also covers.
            return GetSeaWaterProductsForFeedFlowLessThanSetLimit();
        }

        /// <summary>
        /// Used when the corrected calcium phosphate value exceeds 1.0. PC-510T is the default and
        /// also has the highest Ca3PO42 limit (1.3) in the brackish table.
        /// </summary>
        private static RecommendedROProduct GetTricalciumPhosphateProducts()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-510T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-510T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-1638T" },
                    new() { Name = "PC-1611T" },
                }
            };
            return result;
        }

        /// <summary>
        /// For large brackish systems, high iron or high CaCO3 saturation sends the choice to one
        /// of two lists split by the PC-1638T dose; otherwise PC-1850T is the default. Example:
        /// TotalFe 0.8 mg/L with dose 0.5 mg/L gives PC-1020T, and the same stream at 0.7 mg/L
        /// gives PC-1638T. TotalFe 0.3 mg/L with saturation 80 gives PC-1850T.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenFeedFlowGreaterThanSetLimit(Stream stream, Dosage productDosage, MassRate productUsage)
        {
            // Either condition alone moves the choice away from PC-1850T, which neither dose-based
            // list contains.
            if ((stream.Calculated.TotalFe > TOTAL_FE_LIMIT) || (stream.GetDominantCaCO3Saturation() > CALCITE_LIMIT_PC1850T))
            {
                // A dose below 0.7 mg/L keeps PC-1638T acceptable but not as the default.
                if (productDosage < PC1638T_DOSAGE_LIMIT)
                    return GetProductsWhenPC1638TDoseLessThanSetLimitOrQuantity();
                return GetProductsWhenPC1638TDoseGreaterThanSetLimitOrQuantity();
            }
            // Reached with iron at or below 0.5 mg/L and dominant CaCO3 saturation at or below 90;
            // the dose still shapes the acceptable list.
            return GetProductsWhenFeAndModifiedCaCO3IsLessThanSetLimit(productDosage);
        }

        /// <summary>
        /// Chosen when anhydrite saturation exceeds 2.8. PC-504T is the only brackish product whose
        /// gypsum limit (7.81) is above 2.8.
        /// </summary>
        private static RecommendedROProduct GetProductsForCaSO4GreaterThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-504T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-504T" },
                    new() { Name = "PC-1611T" }
                }
            };
            return result;
        }

        /// <summary>
        /// Chosen when corrected silica SI exceeds 2.2. PC-510T and PC-520T both carry a SiO2 limit
        /// of 3.0 in the brackish table.
        /// </summary>
        private static RecommendedROProduct GetProductsForSilicaGreaterThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-510T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-510T" },
                    new() { Name = "PC-520T" },
                    new() { Name = "PC-1611T" }
                }
            };
            return result;
        }

        /// <summary>
        /// Chosen when dominant CaCO3 saturation exceeds 175. PC-510T, the default, has a CaCO3
        /// limit of 250 in the brackish table.
        /// </summary>
        private static RecommendedROProduct GetProductsForCalciteSRGreaterThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-510T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-510T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-520T" },
                    new() { Name = "PC-1611T" }
                }
            };
            return result;
        }

        /// <summary>
        /// This is the low-dose list: PC-1020T leads and PC-1638T drops to fourth place.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenPC1638TDoseLessThanSetLimitOrQuantity()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-1020T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1020T" },
                    new() { Name = "PC-2888T" },
                    new() { Name = "PC-2860T" },
                    new() { Name = "PC-1638T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-1611T" },
                }
            };
            return result;
        }

        /// <summary>
        /// This list applies to a dose at or above 0.7 mg/L. It holds the same six products as the
        /// low-dose list, with PC-1638T moved to the front as default.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenPC1638TDoseGreaterThanSetLimitOrQuantity()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-1638T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1638T" },
                    new() { Name = "PC-1020T" },
                    new() { Name = "PC-2888T" },
                    new() { Name = "PC-2860T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-1611T" }
                }
            };
            return result;
        }

        /// <summary>
        /// PC-1850T is always the default here; the dose only decides whether PC-1638T appears.
        /// Example: a dose of 0.7 mg/L gives ten acceptable products including PC-1638T, while a
        /// dose of 0.3 mg/L gives the other nine.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenFeAndModifiedCaCO3IsLessThanSetLimit(Dosage PC1638TDosage)
        {
            var result = new RecommendedROProduct { DefaultProduct = "PC-1850T" };
            // The negated strict test makes exactly 0.7 mg/L count as meeting the limit, the same
            // boundary used in GetProductsWhenFeedFlowGreaterThanSetLimit.
            if (!(PC1638TDosage < PC1638T_DOSAGE_LIMIT))
                result.AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1850T" },
                    new() { Name = "PC-1638T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-504T" },
                    new() { Name = "PC-510T" },
                    new() { Name = "PC-520T" },
                    new() { Name = "PC-1020T" },
                    new() { Name = "PC-2888T" },
                    new() { Name = "PC-2860T" },
                    new() { Name = "PC-1611T" },
                };
            else
                result.AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1850T" },
                    new() { Name = "PC-191T" },
                    new() { Name = "PC-504T" },
                    new() { Name = "PC-510T" },
                    new() { Name = "PC-520T" },
                    new() { Name = "PC-1020T" },
                    new() { Name = "PC-2888T" },
                    new() { Name = "PC-2860T" },
                    new() { Name = "PC-1611T" }
                };
            return result;
        }

        /// <summary>
        /// Mid-size brackish systems (600 to 8000 gpm) default to PC-191T.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenFeedFlowBetweenSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-191T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-191T"},
                    new() { Name = "PC-504T"},
                    new() { Name = "PC-510T"},
                    new() { Name = "PC-520T"},
                    new() { Name = "PC-1611T"}
                }
            };
            return result;
        }

        /// <summary>
        /// Small brackish systems default to PC-391T, with the same four alternatives as the
        /// mid-size list.
        /// </summary>
        private static RecommendedROProduct GetProductsWhenFeedFlowLesserThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-391T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-391T"},
                    new() { Name = "PC-504T"},
                    new() { Name = "PC-510T"},
                    new() { Name = "PC-520T"},
                    new() { Name = "PC-1611T"}
                }
            };
            return result;
        }

        /// <summary>
        /// Large seawater systems default to PC-1020T with seven acceptable products.
        /// </summary>
        private static RecommendedROProduct GetSeaWaterProductsForFeedFlowGreaterThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-1020T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1020T"},
                    new() { Name = "PC-191T"},
                    new() { Name = "PC-1638T"},
                    new() { Name = "PC-2888T"},
                    new() { Name = "PC-2860T"},
                    new() { Name = "PC-1640"},
                    new() { Name = "PC-1630T"}
                }
            };
            return result;
        }

        /// <summary>
        /// Same contents as the large-system seawater list. Each method builds its own object, so
        /// editing one list does not change the other.
        /// </summary>
        private static RecommendedROProduct GetSeaWaterProductsForFeedFlowBetweenSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-1020T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1020T"},
                    new() { Name = "PC-191T"},
                    new() { Name = "PC-1638T"},
                    new() { Name = "PC-2888T"},
                    new() { Name = "PC-2860T"},
                    new() { Name = "PC-1640"},
                    new() { Name = "PC-1630T"}
                }
            };
            return result;
        }

        private static RecommendedROProduct GetSeaWaterProductsForFeedFlowLessThanSetLimit()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-391T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-391T"}
                }
            };
            return result;
        }

        /// <summary>
        /// The list matches the large first-pass seawater list without PC-1630T. Each name has an
        /// entry in the second-pass limit table.
        /// </summary>
        private static RecommendedROProduct GetSecondPassSeaWaterProducts()
        {
            var result = new RecommendedROProduct
            {
                DefaultProduct = "PC-1020T",
                AcceptableProducts = new List<AcceptableROProduct>
                {
                    new() { Name = "PC-1020T"},
                    new() { Name = "PC-191T"},
                    new() { Name = "PC-1638T"},
                    new() { Name = "PC-2888T"},
                    new() { Name = "PC-2860T"},
                    new() { Name = "PC-1640"}
                }
            };
            return result;
        }

        /// <summary>
        /// Seawater limits for the eight products any seawater list can recommend. No product entry
        /// has CaF2 or Ca3PO42, so GetMaxSiValue returns 1.0 for those species. Gypsum limits are
        /// 2.8 for PC-191T, PC-391T, PC-1638T and PC-1640 and 1.0 for the rest; every other species
        /// has the same value across products. Species keys must match exactly as strings, e.g.
        /// CaSO4_Gypsum.
        /// </summary>
        private static Dictionary<string, Dictionary<string, double>> GetMaxValuesSeaWater()
        {
            return new Dictionary<string, Dictionary<string, double>>
            {
                {
                    "PC-191T",
                    new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-391T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-1020T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-1630T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-1638T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-2888T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-2860T", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                },
                {
                    "PC-1640", new Dictionary<string, double>
                    {
                        {"CaCO3", 100},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2}
                    }
                }
            };
        }

        /// <summary>
        /// Brackish limits, one entry per product the brackish chain can recommend, each with all
        /// eleven species. Products differ from the shared pattern of 175 CaCO3, 2.8 gypsum, 2.2
        /// SiO2 and 1.0 Ca3PO42 as follows: PC-1850T and PC-1611T have CaCO3 90; PC-1020T, PC-2888T
        /// and PC-2860T have gypsum 1.0; PC-504T has gypsum 7.81; PC-510T has CaCO3 250, SiO2 3.0
        /// and Ca3PO42 1.3; and PC-520T has SiO2 3.0.
        /// </summary>
        private static Dictionary<string, Dictionary<string, double>> GetMaxValuesBrackish()
        {
            return new Dictionary<string, Dictionary<string, double>>
            {
                {
                    "PC-1850T",
                    new Dictionary<string, double>
                    {
                        {"CaCO3", 90},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-191T",
                    new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-391T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-1020T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-1638T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-504T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 7.81},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-510T", new Dictionary<string, double>
                    {
                        {"CaCO3", 250},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 3.0},
                        {"Ca3PO42", 1.3}
                    }
                },
                {
                    "PC-520T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 3.0},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-2888T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-2860T", new Dictionary<string, double>
                    {
                        {"CaCO3", 175},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                },
                {
                    "PC-1611T", new Dictionary<string, double>
                    {
                        {"CaCO3", 90},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"MgOH2", 1.0},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0}
                    }
                }
            };
        }

        /// <summary>
        /// Second-pass limits for the six second-pass products, each with eleven species. CaCO3 is
        /// 60 and MgOH2 is 200 for all of them. Gypsum is 1.0 for PC-1020T, PC-2888T and PC-2860T
        /// and 2.8 for the rest.
        /// </summary>
        private static Dictionary<string, Dictionary<string, double>> GetMaxValuesSecondPassSeaWater()
        {
            return new Dictionary<string, Dictionary<string, double>>
            {
                {
                    "PC-191T", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                },
                {
                    "PC-1020T", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                },
                {
                    "PC-1638T", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                },
                {
                    "PC-2888T", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                },
                {
                    "PC-2860T", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 1.0},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                },
                {
                    "PC-1640", new Dictionary<string, double>
                    {
                        {"CaCO3", 60},
                        {"CaSO4_Gypsum", 2.8},
                        {"BaSO4", 150},
                        {"SrSO4", 30},
                        {"CaF2", 6000},
                        {"TotalFe", 1.0},
                        {"Al", 0.25},
                        {"Mn", 2.5},
                        {"SiO2", 2.2},
                        {"Ca3PO42", 1.0},
                        {"MgOH2", 200.0}
                    }
                }
            };
        }

        /// <summary>
        /// Untreated limits are 1.0 for every scaling species, with tighter values for TotalFe
        /// (0.05), Al (0.05) and Mn (0.5). Each call returns a new dictionary; GetMaxSiValue keeps
        /// the first one it gets.
        /// </summary>
        private static Dictionary<string, double> GetMaxValuesUntreated()
        {
            return new Dictionary<string, double>
            {
                {"CaCO3", 1.0},
                {"CaSO4_Gypsum", 1.0},
                {"CaF2", 1.0},
                {"Ca3PO42", 1.0},
                {"MgOH2", 1.0},
                {"BaSO4", 1.0},
                {"SrSO4", 1.0},
                {"TotalFe", 0.05},
                {"Mn", 0.5},
                {"Al", 0.05},
                {"SiO2", 1.0}
            };
        }
    }
}
