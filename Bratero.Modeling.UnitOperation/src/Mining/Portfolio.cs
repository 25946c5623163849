/*
 * Supplies a fixed table of product records, each one a ProductInfo holding actives shares, J
 * factors, calcite and gypsum saturation limits, and pH, TSS, calcium and temperature limits, all
 * built from literal values. GetProducts calls each private builder, keys each record by its
 * ProductName and returns a fresh dictionary of 32 entries. GetProductList rebuilds that whole
 * dictionary only to read the names back out. The builders share no state and take no input, so
 * each call yields new objects with the same values, and the order of calls does not matter. The
 * data keeps internal sums and pairings, noted at each builder, that anyone editing a value should
 * keep intact.
 */
using System.Collections.Generic;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Static and without fields: every member builds its result from literals on each call, so
    /// nothing is cached and nothing has to be initialised before use.
    /// </summary>
    public static class Portfolio
    {
        /// <summary>
        /// Gets a dictionary representation of portfolio products. Dictionary key is the product name, value is a ProductInfo instance containing product properties for that product that are needed in to support Mining modeling
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, ProductInfo> GetProducts()
        {
            // Load product information for portfolio products

            Dictionary<string, ProductInfo> dictOfProductInfo = new Dictionary<string, ProductInfo>
            {
                [P1().ProductName] = P1(),
                [P2().ProductName] = P2(),
                [P4().ProductName] = P4(),
                [P5().ProductName] = P5(),
                [P6().ProductName] = P6(),
                [P7().ProductName] = P7(),
                [P8().ProductName] = P8(),
                [P9().ProductName] = P9(),
                [P10().ProductName] = P10(),
                [P12().ProductName] = P12(),
                [P15().ProductName] = P15(),
                [P17().ProductName] = P17(),
                [P18().ProductName] = P18(),
                [P30().ProductName] = P30(),
                [P31().ProductName] = P31(),
                [P33().ProductName] = P33(),
                [P34().ProductName] = P34(),
                [P35().ProductName] = P35(),
                [P36().ProductName] = P36(),
                [P38().ProductName] = P38(),
                [P39().ProductName] = P39(),
                [P40().ProductName] = P40(),
                [P42().ProductName] = P42(),
                [P44().ProductName] = P44(),
                [P45().ProductName] = P45(),
                [P46().ProductName] = P46(),
                [P47().ProductName] = P47(),
                [P48().ProductName] = P48(),
                [P49().ProductName] = P49(),
                [P50().ProductName] = P50(),
                [P51().ProductName] = P51(),
                [P52().ProductName] = P52()
            };

            // Each entry is filled through the indexer. A second builder with a ProductName
            // already in use would therefore silently replace the earlier entry instead of
            // throwing as Add would, and a null ProductName would throw ArgumentNullException.
            // Each builder runs twice, once for the key and once for the value, so one call makes
            // 64 ProductInfo objects and stores 32. The dictionary is new on each call and is not
            // kept here, so callers may change it freely. Keys use the default string comparer, so
            // lookups are case-sensitive and "5200m" would not find "5200M".
            return dictOfProductInfo;
        }

        /// <summary>
        /// Gets a list of product names (e.g., "5200M", "3DT121", etc.)
        /// </summary>
        /// <returns>Returns a list of product names</returns>
        public static List<string> GetProductList()
        {
            // Starts empty; after the loop it holds one name per dictionary entry, which is 32
            // with the current builders.
            List<string> retVal = new List<string>();
            // Builds the full dictionary, all ProductInfo objects included, just to read the
            // names. The names come out in Dictionary enumeration order, which is not promised to
            // follow the order of the initializer, so a caller that needs a set order should sort
            // the list.
            foreach (ProductInfo info in GetProducts().Values)
            {
                // ProductName is the same string that GetProducts used as the key, so the list
                // matches GetProducts().Keys and cannot hold duplicates.
                retVal.Add(info.ProductName);
            }
            // A new list is returned on each call; changing it does not change the table.
            return retVal;
        }

        /// <summary>
        /// Returns an instance of product with product name 5200M
        /// </summary>
        private static ProductInfo P1()
        {
            // Any property not named here keeps the default ProductInfo gives it. The inner A = {
            // ... } block has no new, so it sets members on the object A already holds; A must
            // therefore be non-null once the constructor has run. The shares add up when percent
            // is read per hundred and ratio per one. Phosphonate 0.2013 plus polymer 0.04719 gives
            // 0.24849, which is TotActives 24.849 percent. Inhibitor 0 plus dispersant 0.04719
            // gives the polymer share. Every builder in this class keeps both sums.
            ProductInfo info = new()
            {
                ProductName = "5200M",
                MinNo = "L99F3",
                Ptype = "Polymer & OrgPO4",
                TotActives = new Percentage(24.849, Percentage.Subunit.percent),
                ProductCalciteSRLimit = 279.3,
                A =
                {
                    AmpsHsp2Na = 4.7,
                    Papemp = 20.1
                },
                GypsumPTPDiff = 0.3729586,
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.5417123614099,
                IsCalciteProd = true,
                IsGypsumProd = true,
                IsEmitterProd = true,
                PHLowLim = 2,
                PHHigLim = 13,
                TssHigLim = 1E+38,
                HighSRProd = false,
                PhosphonateJFactor = 1.4556,
                PercentOfPhosphonateActives = new Percentage(0.2013, Percentage.Subunit.ratio),
                PolymerJFactor = 2.0621,
                PercentOfPolymerActives = new Percentage(0.04719, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.04719, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 0.597212780421482,
                PhosphonateGypsumJFactor = 0.5,
                PolymerGypsumJFactor = 3.5,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(500),
            };
            // Gypsum pairing: GypsumProductSRLimit 3.4829586 minus GypsumPTPDiff 0.3729586 is
            // 3.11. Each builder with IsGypsumProd true that sets both fields keeps limit = 3.11 +
            // diff. Calcite pairing: CalcitePTPDiff 6 goes with ProductCalciteSRLimit 279.3 here
            // and in every other builder that uses 6.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 3DT121
        /// </summary>
        private static ProductInfo P2()
        {
            // The polymer shares are given in percent rather than as a ratio. The 29.8348 percent
            // polymer, all of it dispersant, equals TotActives, and phosphonate is 0. With no
            // phosphonate, CalciteJFactor equals PolymerJFactor at 2.0621. CalciumUpperLimit 1E+38
            // sits far above the 1000 to 5000 used by most builders.
            ProductInfo info = new()
            {
                ProductName = "3DT121",
                MinNo = "P05H8",
                Ptype = "Polymer",
                TotActives = new Percentage(29.8348, Percentage.Subunit.percent),
                A =
                {
                    AmpsHsp2Na = 29.8
                },
                ProductCalciteSRLimit = 279.3,
                GypsumPTPDiff = 0.3729586,
                CalcitePTPDiff = 6,
                IsCalciteProd = true,
                IsGypsumProd = true,
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 25,
                HighSRProd = true,
                CalciteJFactor = 2.0621,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.percent),
                PolymerJFactor = 2.0621,
                PercentOfPolymerActives = new Percentage(29.8348, Percentage.Subunit.percent),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(29.8348, Percentage.Subunit.percent),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 3.5,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 2.0621,
                CalciumUpperLimit = new Calcium(1E+38),
                TemperatureUpperLimit = new Temperature(500),
            };
            // The single A component, AmpsHsp2Na 29.8, agrees with TotActives 29.8348 only to one
            // decimal. The A figures and the share fields are separate literals, so editing one
            // does not update the other.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name DVS4O016
        /// </summary>
        private static ProductInfo P4()
        {
            // Shares: phosphonate 0.10065 plus polymer 0.172769 gives 0.273419, which is
            // TotActives 27.3419 percent, and the polymer share is all dispersant. Gypsum: 3.11
            // plus GypsumPTPDiff 0.76126825 gives GypsumProductSRLimit 3.87126825. The A block
            // sets three components: PrismHsp, AmpsHsp2Na and Papemp.
            ProductInfo info = new()
            {
                ProductName = "DVS4O016",
                MinNo = "L13M6",
                Ptype = "Polymer & OrgPO4",
                TotActives = new Percentage(27.3419, Percentage.Subunit.percent),
                ProductCalciteSRLimit = 279.3,
                A =
                {
                    PrismHsp = 2,
                    AmpsHsp2Na = 14.9,
                    Papemp = 10.1
                },
                GypsumPTPDiff = 0.76126825,
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.78787283566376,
                IsCalciteProd = true,
                IsGypsumProd = true,
                IsEmitterProd = true,
                PHLowLim = 5,
                PHHigLim = 13,
                TssHigLim = 1E+38,
                HighSRProd = true,
                PhosphonateJFactor = 1.4556,
                PercentOfPhosphonateActives = new Percentage(0.10065, Percentage.Subunit.ratio),
                PolymerJFactor = 2.0621,
                PercentOfPolymerActives = new Percentage(0.172769, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.172769, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 1.09078510781141,
                PhosphonateGypsumJFactor = 0.5,
                PolymerGypsumJFactor = 3.5,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(500)
            };
            // PHLowLim 5 is the only low pH limit of 5 in the table; every other builder uses 2 or
            // 4.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9731
        /// </summary>
        private static ProductInfo P5()
        {
            // First entry with a negative CalcitePTPDiff. The value -32 goes with
            // ProductCalciteSRLimit 244.15 in each builder that uses it. Shares: there is no
            // phosphonate, and polymer 0.15254 (TotActives 15.254 percent) splits into inhibitor
            // 0.13479 plus dispersant 0.01775. CalciteJFactor and PolymerJFactor are the same,
            // 1.16322103279378.
            ProductInfo info = new()
            {
                ProductName = "9731",
                MinNo = "K97V7",
                Ptype = "Polymer Blend",
                TotActives = new Percentage(15.254, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 6.2,
                    PaaEA = 7.3,
                    Pma = 1.8
                },
                GypsumPTPDiff = 0.3729586,
                CalcitePTPDiff = -32,
                ProductCalciteSRLimit = 244.15,
                IsCalciteProd = true,
                IsGypsumProd = true,
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 500,
                HighSRProd = true,
                CalciteJFactor = 1.16322103279378,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.16322103279378,
                PercentOfPolymerActives = new Percentage(0.15254, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.13479, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.01775, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 1.03345135090386,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300)
            };
            // PhosphonateGypsumJFactor and PolymerGypsumJFactor are not set here, so they keep the
            // ProductInfo defaults, unlike P1, P2 and P4, which set both.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name DVS4O005
        /// </summary>
        private static ProductInfo P6()
        {
            // Five A components. Shares: phosphonate 0.016104 plus polymer 0.187018 gives
            // 0.203122, which is TotActives 20.3122 percent. The polymer share splits into
            // inhibitor 0.17689 and dispersant 0.010128. GypsumPTPDiff 0.761268250000001 carries a
            // floating-point tail, but adding 3.11 still gives GypsumProductSRLimit 3.87126825
            // within rounding.
            ProductInfo info = new()
            {
                ProductName = "DVS4O005",
                MinNo = "W04U7",
                Ptype = "Polymer & OrgPO4",
                ProductCalciteSRLimit = 244.15,
                TotActives = new Percentage(20.3122, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 8.1,
                    PaaEA = 9.6,
                    PrismHsp = 0.7,
                    AmpsHsp2Na = 0.3,
                    Papemp = 1.6
                },
                GypsumPTPDiff = 0.761268250000001,
                CalcitePTPDiff = -32,
                IsCalciteProd = true,
                IsGypsumProd = true,
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                HighSRProd = true,
                CalciteJFactor = 1.19069787193586,
                PhosphonateJFactor = 1.4556,
                PercentOfPhosphonateActives = new Percentage(0.016104, Percentage.Subunit.ratio),
                PolymerJFactor = 1.1723264689173,
                PercentOfPolymerActives = new Percentage(0.187018, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.17689, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.010128, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 0.912290364830996,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                PhosphonateGypsumJFactor = 0.5,
                PolymerGypsumJFactor = 0.982017662447812
            };
            // CalciteJFactor 1.19069787193586 differs from both PhosphonateJFactor 1.4556 and
            // PolymerJFactor 1.1723264689173, so it is not a copy of either one.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name PC-191
        /// </summary>
        private static ProductInfo P7()
        {
            // Phosphonate-only entry: the phosphonate share 0.344 is all of TotActives 34.4
            // percent, and every polymer field is 0. CalciteJFactor equals PhosphonateJFactor at
            // 0.7278. The calcite pairing -42 with 229.9 recurs in P18. The gypsum limit 4.4748783
            // is 3.11 plus the diff 1.3648783.
            ProductInfo info = new()
            {
                ProductName = "PC-191",
                MinNo = "A00V7",
                Ptype = "Org PO4",
                TotActives = new Percentage(34.4, Percentage.Subunit.percent),
                A =
                {
                    Amp = 34.4
                },
                GypsumPTPDiff = 1.3648783,
                CalcitePTPDiff = -42,
                ProductCalciteSRLimit = 229.9,
                IsCalciteProd = true,
                IsGypsumProd = true,
                HighSRProd = false,
                PhosphonateJFactor = 0.7278,
                PercentOfPhosphonateActives = new Percentage(0.344, Percentage.Subunit.ratio),
                PolymerJFactor = 0,
                PercentOfPolymerActives = new Percentage(0, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 4.4748783,
                GypsumJFactor = 4,
                PhosphonateGypsumJFactor = 4,
                PolymerGypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 1E+38,
                CalciteJFactor = 0.7278
            };
            // IsEmitterProd is false here, the first such entry; P1 through P6 all set it true.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name DVS4O008
        /// </summary>
        private static ProductInfo P8()
        {
            // MinNo A08L6 is shared with P9, so MinNo cannot serve as a unique key; only
            // ProductName is. Shares: phosphonate 0.135 plus polymer 0.059 gives 0.194, which is
            // TotActives 19.4 percent. The A block's Amp 13.5 and Pma 5.9 also give 19.4.
            ProductInfo info = new()
            {
                ProductName = "DVS4O008",
                MinNo = "A08L6",
                Ptype = "Polymer & OrgPO4",
                TotActives = new Percentage(19.4, Percentage.Subunit.percent),
                A =
                {
                    Pma = 5.9,
                    Amp = 13.5
                },
                GypsumPTPDiff = 0.76126825,
                CalcitePTPDiff = -62,
                ProductCalciteSRLimit = 207.1,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.7278,
                PercentOfPhosphonateActives = new Percentage(0.135, Percentage.Subunit.ratio),
                PolymerJFactor = 1.3343,
                PercentOfPolymerActives = new Percentage(0.059, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.059, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 3.9369826435247,
                PhosphonateGypsumJFactor = 4,
                PolymerGypsumJFactor = 3.8,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                HighSRProd = false,
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 300,
                CalciteJFactor = 0.844548776508972
            };
            // The calcite pairing -62 with 207.1 is shared with P9, P10 and P48.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9735
        /// </summary>
        private static ProductInfo P9()
        {
            // Shares: phosphonate 0.0702 plus polymer 0.069935 gives 0.140135, which is TotActives
            // 14.0135 percent. The polymer share splits into inhibitor 0.067349 plus dispersant
            // 0.002586. The A block sums to 14.1, close to but not equal to TotActives, because
            // the two are set separately.
            ProductInfo info = new()
            {
                ProductName = "9735",
                MinNo = "A08L6",
                Ptype = "Polymer & OrgPO4",
                ProductCalciteSRLimit = 207.1,
                TotActives = new Percentage(14.0135, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 3.1,
                    PaaEA = 3.7,
                    PrismHsp = 0.3,
                    Amp = 7
                },
                GypsumPTPDiff = 1.3648783,
                CalcitePTPDiff = -62,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.7278,
                PercentOfPhosphonateActives = new Percentage(0.0702, Percentage.Subunit.ratio),
                PolymerJFactor = 1.16310167290388,
                PercentOfPolymerActives = new Percentage(0.069935, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.067349, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.002586, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 4.4748783,
                GypsumJFactor = 1.56221140423412,
                PhosphonateGypsumJFactor = 4,
                PolymerGypsumJFactor = 0.9693,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 100,
                CalciteJFactor = 0.894956156721971
            };
            // Any edit to the gypsum values must keep GypsumProductSRLimit 4.4748783 equal to 3.11
            // plus GypsumPTPDiff 1.3648783, the same pair P7 uses.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9729
        /// </summary>
        private static ProductInfo P10()
        {
            // GypsumPTPDiff 0 leaves GypsumProductSRLimit at exactly 3.11, the base that the other
            // gypsum entries add their diff to. Shares: there is no phosphonate, and polymer
            // 0.119114 (TotActives 11.9114 percent) splits into inhibitor 0.016414 plus dispersant
            // 0.1027.
            ProductInfo info = new()
            {
                ProductName = "9729",
                MinNo = "V95D5",
                Ptype = "Polymer Blend",
                ProductCalciteSRLimit = 207.1,
                TotActives = new Percentage(11.9114, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 1.6,
                    Pma = 10.3
                },
                GypsumPTPDiff = 0,
                CalcitePTPDiff = -62,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.31616317117081,
                PercentOfPolymerActives = new Percentage(0.119114, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.016414, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.1027, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.11,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.316163171,
                GypsumJFactor = 2.74201505756234,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                HighSRProd = true,
                CalciteJFactor = 1.31616317117081
            };
            // CalciteJFactor repeats PolymerJFactor 1.31616317117081, and PolymerGypsumJFactor
            // holds the same value rounded to nine decimals.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9718
        /// </summary>
        private static ProductInfo P12()
        {
            // Phosphonate-only entry with its share given in percent: 36.4 percent phosphonate
            // equals TotActives. The zero polymer fields mix percent and ratio subunits, which
            // makes no difference at 0. The calcite pairing -227 with 86.45 is also used by P33,
            // P40 and P47 and is the lowest calcite limit in the table.
            ProductInfo info = new()
            {
                ProductName = "9718",
                MinNo = "T75U5",
                Ptype = "Org PO4",
                TotActives = new Percentage(36.4, Percentage.Subunit.percent),
                A =
                {
                    Teap = 36.4
                },
                CalcitePTPDiff = -227,
                GypsumPTPDiff = 0.76126825,
                ProductCalciteSRLimit = 86.45,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(36.4, Percentage.Subunit.percent),
                PolymerJFactor = 0,
                PercentOfPolymerActives = new Percentage(0, Percentage.Subunit.percent),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.percent),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 1,
                PhosphonateGypsumJFactor = 1,
                PolymerGypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(150),
                IsEmitterProd = false,
                PHLowLim = 2,
                PHHigLim = 9,
                TssHigLim = 1E+38,
                CalciteJFactor = 0.30325
            };
            // TemperatureUpperLimit 150, CalciumUpperLimit 5000 and pH limits 2 to 9 are shared by
            // all the -227 entries: P12, P33, P40 and P47.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name SLUDGEX 691N
        /// </summary>
        private static ProductInfo P15()
        {
            // A negative GypsumPTPDiff lowers the gypsum limit below the base: 3.11 minus
            // 0.3498356 gives 2.7601644. Shares: polymer 0.24, all dispersant, equals TotActives
            // 24 percent. MinNo here is all digits, so code that reads MinNo should not assume one
            // format.
            ProductInfo info = new()
            {
                ProductName = "SLUDGEX 691N",
                MinNo = "7164603",
                Ptype = "Polymer",
                TotActives = new Percentage(24, Percentage.Subunit.percent),
                A =
                {
                    MtpEAVA = 24
                },
                GypsumPTPDiff = -0.3498356,
                CalcitePTPDiff = -32,
                ProductCalciteSRLimit = 244.15,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.32217,
                PercentOfPolymerActives = new Percentage(0.24, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.24, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 2.7601644,
                GypsumJFactor = 1.09,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.32217,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                CalciteJFactor = 1.32217
            };
            // CT4200 in P44 repeats these gypsum, calcite, limit and J-factor values with a
            // smaller 4 percent share.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 84936
        /// </summary>
        private static ProductInfo P17()
        {
            // GypsumPTPDiff is not assigned, so it keeps the ProductInfo default while
            // GypsumProductSRLimit is 3.4829586. The 3.11 + diff pairing therefore cannot be read
            // from this builder alone. Shares: polymer 0.395, all dispersant, equals TotActives
            // 39.5 percent and A's Pma 39.5.
            ProductInfo info = new()
            {
                ProductName = "84936",
                MinNo = "R-2531",
                Ptype = "Polymer",
                TotActives = new Percentage(39.5, Percentage.Subunit.percent),
                A =
                {
                    Pma = 39.5
                },
                CalcitePTPDiff = -32,
                ProductCalciteSRLimit = 244.15,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.3343,
                PercentOfPolymerActives = new Percentage(0.395, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.395, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 3.8,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.3343,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 300,
                HighSRProd = true,
                CalciteJFactor = 1.3343,
            };
            // The trailing comma after CalciteJFactor is allowed in an object initializer and has
            // no effect.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 3DT118
        /// </summary>
        private static ProductInfo P18()
        {
            // IsGypsumProd is false, and GypsumProductSRLimit and GypsumJFactor are both 0, as in
            // P35, P48 and P49, the only other non-gypsum entries. Shares: phosphonate 0.047 plus
            // polymer 0.159 gives 0.206, which is TotActives 20.6 percent and matches A's Hedp 4.7
            // plus AmpsHsp2Na 15.9.
            ProductInfo info = new()
            {
                ProductName = "3DT118",
                MinNo = "V04Q8",
                Ptype = "Polymer & OrgPO4",
                TotActives = new Percentage(20.6, Percentage.Subunit.percent),
                A =
                {
                    AmpsHsp2Na = 15.9,
                    Hedp = 4.7
                },
                CalcitePTPDiff = -42,
                ProductCalciteSRLimit = 229.9,
                IsCalciteProd = true,
                IsGypsumProd = false,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(0.047, Percentage.Subunit.ratio),
                PolymerJFactor = 2.0621,
                PercentOfPolymerActives = new Percentage(0.159, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.159, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 0,
                GypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(1000),
                TemperatureUpperLimit = new Temperature(170),
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 100,
                CalciteJFactor = 0.88757333890514
            };
            // GypsumPTPDiff and the two gypsum J-factor splits are not assigned, so they keep the
            // ProductInfo defaults. CalciumUpperLimit 1000 with TemperatureUpperLimit 170 recurs
            // in P35 and P49.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 9714
        /// </summary>
        private static ProductInfo P30()
        {
            // Shares: polymer only, 0.1994 (TotActives 19.94 percent), split into inhibitor 0.192
            // plus dispersant 0.0074. The A block sums to 20.03, slightly above TotActives.
            ProductInfo info = new()
            {
                ProductName = "9714",
                MinNo = "C91A1",
                Ptype = "Polymer Blend",
                TotActives = new Percentage(19.94, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 8.8,
                    PaaEA = 10.4,
                    PrismHsp = 0.83
                },
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.16317241184218,
                GypsumPTPDiff = 0.3729586,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.16317241184218,
                PercentOfPolymerActives = new Percentage(0.1994, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.192, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.0074, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 0.969357912850231,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.163172412,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 500,
                HighSRProd = true
            };
            // PolymerGypsumJFactor 1.163172412 is PolymerJFactor 1.16317241184218 rounded to nine
            // decimals; P31 follows the same pattern with its own values.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9734
        /// </summary>
        private static ProductInfo P31()
        {
            // Same three A components as P30, at lower amounts. Shares: polymer 0.111219
            // (TotActives 11.1219 percent) splits into inhibitor 0.107107 plus dispersant
            // 0.004112. CalciteJFactor equals PolymerJFactor at 1.16309647316927.
            ProductInfo info = new()
            {
                ProductName = "9734",
                MinNo = "E96J6",
                Ptype = "Polymer Blend",
                TotActives = new Percentage(11.1219, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 4.9,
                    PaaEA = 5.8,
                    PrismHsp = 0.4
                },
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.16309647316927,
                GypsumPTPDiff = 0.3729586,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.16309647316927,
                PercentOfPolymerActives = new Percentage(0.111219, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.107107, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.004112, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 0.96925436630134,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.163096473,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 300,
                HighSRProd = true
            };
            // Besides the shares and J factors, this entry differs from P30 in TssHigLim: 300 here
            // against 500 there.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 7840 Plus
        /// </summary>
        private static ProductInfo P33()
        {
            // TotActives 22.88 percent is given entirely as phosphonate 22.88 percent, while A's
            // Teap is rounded to 22.9. PolymerGypsumJFactor is not set, so it keeps the
            // ProductInfo default.
            ProductInfo info = new()
            {
                ProductName = "7840 Plus",
                MinNo = "P86T5",
                Ptype = "Org PO4",
                TotActives = new Percentage(22.88, Percentage.Subunit.percent),
                A =
                {
                    Teap = 22.9
                },
                CalcitePTPDiff = -227,
                GypsumPTPDiff = 0.76126825,
                ProductCalciteSRLimit = 86.45,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(22.88, Percentage.Subunit.percent),
                PolymerJFactor = 0,
                PercentOfPolymerActives = new Percentage(0, Percentage.Subunit.percent),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.percent),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 1,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(150),
                IsEmitterProd = false,
                PHLowLim = 2,
                PHHigLim = 9,
                TssHigLim = 1E+38,
                CalciteJFactor = 0.30325,
                PhosphonateGypsumJFactor = 1
            };
            // Apart from the name, codes and amounts, this matches P12 and P40: -227 with 86.45,
            // gypsum limit 3.87126825, and J factors 0.30325 and 1.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 9354
        /// </summary>
        private static ProductInfo P34()
        {
            // Shares: phosphonate 0.0165 plus polymer 0.324 gives 0.3405, which is TotActives
            // 34.05 percent, and the polymer share is all inhibitor. GypsumPTPDiff 0.0192508 gives
            // a limit of 3.1292508, the smallest positive gypsum offset in the table.
            // CalciteJFactor, PhosphonateJFactor and PolymerJFactor all equal 1.213.
            ProductInfo info = new()
            {
                ProductName = "9354",
                MinNo = "D94V5",
                Ptype = "Polymer & OrgPO4",
                ProductCalciteSRLimit = 279.3,
                TotActives = new Percentage(34.05, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 32.4,
                    HmdaTpaK = 1.7
                },
                GypsumPTPDiff = 0.0192508,
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.213,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 1.213,
                PercentOfPhosphonateActives = new Percentage(0.0165, Percentage.Subunit.ratio),
                PolymerJFactor = 1.213,
                PercentOfPolymerActives = new Percentage(0.324, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.324, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.1292508,
                GypsumJFactor = 1.00442477876106,
                PhosphonateGypsumJFactor = 1.1,
                PolymerGypsumJFactor = 1,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 300
            };
            // HighSRProd is not assigned, so this entry keeps the ProductInfo default for it.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 3DT413
        /// </summary>
        private static ProductInfo P35()
        {
            // The calcite pairing -81 with 190.95 appears only here. Shares: phosphonate 0.124
            // plus polymer 0.104 gives 0.228, which is TotActives 22.8 percent. These shares equal
            // A's Hedp 12.4 and PaaNa 10.4, while A's PrismHsp 1.1 is not counted in TotActives.
            ProductInfo info = new()
            {
                ProductName = "3DT413",
                MinNo = "X15C4",
                Ptype = "Polymer & OrgPO4",
                ProductCalciteSRLimit = 190.95,
                TotActives = new Percentage(22.8, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 10.4,
                    Hedp = 12.4,
                    PrismHsp = 1.1
                },
                CalcitePTPDiff = -81,
                IsCalciteProd = true,
                IsGypsumProd = false,
                IsEmitterProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 100,
                CalciteJFactor = 0.46094,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(0.124, Percentage.Subunit.ratio),
                PolymerJFactor = 1.213,
                PercentOfPolymerActives = new Percentage(0.104, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.104, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 0,
                GypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(1000),
                TemperatureUpperLimit = new Temperature(170),
            };
            // Non-gypsum entry: IsGypsumProd is false, the gypsum limit and J factor are 0, and
            // GypsumPTPDiff is not set.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 3DT138
        /// </summary>
        private static ProductInfo P36()
        {
            // This is the only entry with a CalcitePTPDiff above 6; its 52 goes with 308.75, the
            // highest calcite limit in the table. MinNo repeats the ProductName. Shares: polymer
            // 0.2675, all dispersant, equals TotActives 26.75 percent and A's 14.22 plus 12.53.
            ProductInfo info = new()
            {
                ProductName = "3DT138",
                MinNo = "3DT138",
                Ptype = "Polymer Blend",
                TotActives = new Percentage(26.75, Percentage.Subunit.percent),
                A =
                {
                    Pma = 14.22,
                    AmpsHsp2Na = 12.53
                },
                ProductCalciteSRLimit = 308.75,
                CalcitePTPDiff = 52,
                CalciteJFactor = 1.59857977448165,
                GypsumPTPDiff = 0.3729586,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.59857977448165,
                PercentOfPolymerActives = new Percentage(0.2675, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.2675, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 3.65332087406555,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.598579774,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                HighSRProd = true
            };
            // CalciteJFactor equals PolymerJFactor at 1.59857977448165, and PolymerGypsumJFactor
            // holds the same value to nine decimals.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 84611
        /// </summary>
        private static ProductInfo P38()
        {
            // The single A component, AcrylicAcid90Amps10NH4 at 34.5, matches TotActives 34.5
            // percent, and the polymer share 0.345 is all inhibitor. CalciumUpperLimit 1E+38 is
            // shared only with P2, which also pairs it with TemperatureUpperLimit 500 and
            // TssHigLim 25.
            ProductInfo info = new()
            {
                ProductName = "84611",
                MinNo = "G94T8",
                Ptype = "Polymer Only",
                ProductCalciteSRLimit = 279.3,
                TotActives = new Percentage(34.5, Percentage.Subunit.percent),
                A =
                {
                    AcrylicAcid90Amps10NH4 = 34.5
                },
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.34643,
                GypsumPTPDiff = 0.3729586,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.34643,
                PercentOfPolymerActives = new Percentage(0.345, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.345, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 1.39285,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.34643,
                CalciumUpperLimit = new Calcium(1E+38),
                TemperatureUpperLimit = new Temperature(500),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 25,
                HighSRProd = true
            };
            // The calcite and polymer J factors are both 1.34643, while GypsumJFactor 1.39285
            // differs from them.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 84613
        /// </summary>
        private static ProductInfo P39()
        {
            // GypsumPTPDiff 0 gives GypsumProductSRLimit 3.11. Shares: polymer 0.285, all
            // inhibitor, equals TotActives 28.5 percent and A's PaaNa.
            ProductInfo info = new()
            {
                ProductName = "84613",
                MinNo = "G96R9",
                Ptype = "Polymer Only",
                TotActives = new Percentage(28.5, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 28.5
                },
                ProductCalciteSRLimit = 279.3,
                CalcitePTPDiff = 6,
                GypsumPTPDiff = 0,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.213,
                PercentOfPolymerActives = new Percentage(0.285, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.285, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.11,
                GypsumJFactor = 1,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.213,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 25,
                HighSRProd = true,
                CalciteJFactor = 1.213
            };
            // CalciteJFactor, PolymerJFactor and PolymerGypsumJFactor are all 1.213 here.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 84656
        /// </summary>
        private static ProductInfo P40()
        {
            // Phosphonate-only entry: 10.92 percent phosphonate equals TotActives, and A's Teap is
            // rounded to 10.9. The zero polymer fields mix ratio and percent subunits without
            // effect.
            ProductInfo info = new()
            {
                ProductName = "84656",
                MinNo = "Y96Y0",
                Ptype = "Org PO4",
                TotActives = new Percentage(10.92, Percentage.Subunit.percent),
                A =
                {
                    Teap = 10.9
                },
                ProductCalciteSRLimit = 86.45,
                CalcitePTPDiff = -227,
                GypsumPTPDiff = 0.76126825,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(10.92, Percentage.Subunit.percent),
                PolymerJFactor = 0,
                PercentOfPolymerActives = new Percentage(0, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.percent),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 1,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(150),
                IsEmitterProd = false,
                PHLowLim = 2,
                PHHigLim = 9,
                TssHigLim = 1E+38,
                HighSRProd = false,
                CalciteJFactor = 0.30325,
                PhosphonateGypsumJFactor = 1
            };
            // PolymerGypsumJFactor is not set here, as in P33, so it keeps the ProductInfo
            // default.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name EC6458A
        /// </summary>
        private static ProductInfo P42()
        {
            // Shares: polymer 0.14, all dispersant, equals TotActives 14 percent and A's PampaaNa
            // 14. GypsumPTPDiff 0 goes with limit 3.11. The value 1.4556 serves alike as the
            // calcite, polymer and polymer-gypsum factor.
            ProductInfo info = new()
            {
                ProductName = "EC6458A",
                MinNo = "H03A4",
                Ptype = "Polymer Only",
                TotActives = new Percentage(14, Percentage.Subunit.percent),
                A =
                {
                    PampaaNa = 14
                },
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.4556,
                GypsumPTPDiff = 0,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.4556,
                PercentOfPolymerActives = new Percentage(0.14, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.14, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.11,
                GypsumJFactor = 1.2,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.4556,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 25,
                HighSRProd = false
            };
            // HighSRProd is false here, with TssHigLim 25 and pH limits 4 to 12.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name CT4200
        /// </summary>
        private static ProductInfo P44()
        {
            // Shares: polymer 0.04, all dispersant, gives TotActives 4 percent, the smallest in
            // the table. The zero phosphonate share is written in percent, while the polymer
            // fields use ratio.
            ProductInfo info = new()
            {
                ProductName = "CT4200",
                MinNo = "B12E5",
                Ptype = "Polymer Only",
                TotActives = new Percentage(4, Percentage.Subunit.percent),
                A =
                {
                    MtpEAVA = 4
                },
                ProductCalciteSRLimit = 244.15,
                CalcitePTPDiff = -32,
                GypsumPTPDiff = -0.3498356,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.percent),
                PolymerJFactor = 1.32217,
                PercentOfPolymerActives = new Percentage(0.04, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.04, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 2.7601644,
                GypsumJFactor = 1.09,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.32217,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                HighSRProd = true,
                CalciteJFactor = 1.32217
            };
            // CalciteJFactor and PolymerJFactor are both 1.32217.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name CT4500
        /// </summary>
        private static ProductInfo P45()
        {
            // Same A component as P44, at 18.012, with polymer 0.18012 all dispersant. Unlike P44,
            // CalciteJFactor 1.3343 differs from PolymerJFactor 1.32217. The gypsum values follow
            // 3.11 + 0.3729586 = 3.4829586 rather than P44's negative offset.
            ProductInfo info = new()
            {
                ProductName = "CT4500",
                MinNo = "B12C4",
                Ptype = "Polymer Only",
                TotActives = new Percentage(18.012, Percentage.Subunit.percent),
                A =
                {
                    MtpEAVA = 18.012
                },
                CalcitePTPDiff = -32,
                GypsumPTPDiff = 0.3729586,
                ProductCalciteSRLimit = 244.15,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.32217,
                PercentOfPolymerActives = new Percentage(0.18012, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.18012, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.4829586,
                GypsumJFactor = 3.8,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.32217,
                CalciumUpperLimit = new Calcium(3000),
                TemperatureUpperLimit = new Temperature(350),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 500,
                HighSRProd = true,
                CalciteJFactor = 1.3343
            };
            // GypsumJFactor 3.8 matches the value in P17.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 84921
        /// </summary>
        private static ProductInfo P46()
        {
            // Four A components summing to 7.4152, close to TotActives 7.5 percent. Shares:
            // phosphonate 0.021 plus polymer 0.054 gives 0.075, and the polymer share splits into
            // inhibitor 0.047 plus dispersant 0.007.
            ProductInfo info = new()
            {
                ProductName = "84921",
                MinNo = "U15X0",
                Ptype = "Polymer & OrgPO4",
                ProductCalciteSRLimit = 279.3,
                TotActives = new Percentage(7.5, Percentage.Subunit.percent),
                A =
                {
                    PaaNa = 2.0746,
                    PaaEA = 2.5564,
                    PrismHsp = 0.6705,
                    Papemp = 2.1137
                },
                GypsumPTPDiff = 0.76126825,
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.27226132260866,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 1.4556,
                PercentOfPhosphonateActives = new Percentage(0.021, Percentage.Subunit.ratio),
                PolymerJFactor = 1.21285320101658,
                PercentOfPolymerActives = new Percentage(0.054, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.047, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.007, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 0.798816568047337,
                PhosphonateGypsumJFactor = 0.5,
                PolymerGypsumJFactor = 1.0407,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = true,
                PHLowLim = 2,
                PHHigLim = 13,
                TssHigLim = 50,
                HighSRProd = false
            };
            // TssHigLim 50 appears only here. PHLowLim 2 matches the phosphonate-only entries
            // rather than the more common 4.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name EC6486A
        /// </summary>
        private static ProductInfo P47()
        {
            // Phosphonate-only entry with its share given as the ratio 0.267, the same 26.7
            // percent as TotActives; P12, P33 and P40 give theirs in percent. A's Teap 26.7475
            // carries more decimals than either.
            ProductInfo info = new()
            {
                ProductName = "EC6486A",
                MinNo = "L00R8",
                Ptype = "Org PO4",
                TotActives = new Percentage(26.7, Percentage.Subunit.percent),
                A =
                {
                    Teap = 26.7475
                },
                ProductCalciteSRLimit = 86.45,
                GypsumPTPDiff = 0.76126825,
                CalcitePTPDiff = -227,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(0.267, Percentage.Subunit.ratio),
                PolymerJFactor = 0,
                PercentOfPolymerActives = new Percentage(0, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 1,
                PhosphonateGypsumJFactor = 1,
                PolymerGypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(5000),
                TemperatureUpperLimit = new Temperature(150),
                IsEmitterProd = false,
                PHLowLim = 2,
                PHHigLim = 9,
                TssHigLim = 1E+38,
                CalciteJFactor = 0.30325
            };
            // Same -227 with 86.45 calcite pairing, and the same 5000 calcium, 150 temperature and
            // pH 2 to 9 limits, as P12.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 60123
        /// </summary>
        private static ProductInfo P48()
        {
            // Non-gypsum polymer entry: IsGypsumProd is false, and the gypsum limit,
            // GypsumJFactor, PhosphonateGypsumJFactor and GypsumPTPDiff are 0, while
            // PolymerGypsumJFactor 1.4556 is still set. Shares: polymer 0.425, all dispersant,
            // equals TotActives 42.5 percent, the largest in the table.
            ProductInfo info = new()
            {
                ProductName = "60123",
                MinNo = "H01B3",
                Ptype = "Polymer Only",
                TotActives = new Percentage(42.5, Percentage.Subunit.percent),
                A =
                {
                    PmaPAANa = 42.5
                },
                ProductCalciteSRLimit = 207.1,
                GypsumPTPDiff = 0,
                CalcitePTPDiff = -62,
                IsCalciteProd = true,
                IsGypsumProd = false,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1.4556,
                PercentOfPolymerActives = new Percentage(0.425, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.425, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 0,
                GypsumJFactor = 0,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.4556,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300),
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 25,
                CalciteJFactor = 1.4556
            };
            // The calcite pairing -62 with 207.1 is the same as in P8, P9 and P10.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name SCALEX CA
        /// </summary>
        private static ProductInfo P49()
        {
            // The phosphonate share is written as 3.0 percent and the polymer share as the ratio
            // 0.099. Read per hundred and per one, these give 0.03 plus 0.099, which is 0.129, the
            // TotActives of 12.9 percent. The calcite pairing -108 with 165.3 appears only here.
            // MinNo B11C4 is shared with P52.
            ProductInfo info = new()
            {
                ProductName = "SCALEX CA",
                MinNo = "B11C4",
                Ptype = "Polymer & OrgPO4",
                CalcitePTPDiff = -108,
                CalciteJFactor = 0.742210313315927,
                TotActives = new Percentage(12.9, Percentage.Subunit.percent),
                GypsumPTPDiff = 0,
                ProductCalciteSRLimit = 165.3,
                IsCalciteProd = true,
                IsGypsumProd = false,
                PHLowLim = 4,
                PHHigLim = 12,
                PhosphonateJFactor = 0.30325,
                PercentOfPhosphonateActives = new Percentage(3.0, Percentage.Subunit.percent),
                PolymerJFactor = 1.32217,
                PercentOfPolymerActives = new Percentage(0.099, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.099, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 0,
                GypsumJFactor = 0,
                CalciumUpperLimit = new Calcium(1000),
                TemperatureUpperLimit = new Temperature(170)
            };
            // No A block is set, nor IsEmitterProd, TssHigLim, HighSRProd or the two gypsum
            // J-factor splits, so all of these keep the ProductInfo defaults.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 9716
        /// </summary>
        private static ProductInfo P50()
        {
            // PolymerJFactor is 1, while CalciteJFactor and PolymerGypsumJFactor are 1.213, so
            // here the calcite factor is not a copy of the polymer one. Shares: polymer 0.286, all
            // inhibitor, equals TotActives 28.6 percent.
            ProductInfo info = new()
            {
                ProductName = "9716",
                MinNo = "E82Z8",
                Ptype = "Polymer Only",
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.213,
                TotActives = new Percentage(28.6, Percentage.Subunit.percent),
                GypsumPTPDiff = 0,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.213,
                PercentOfPolymerActives = new Percentage(0.286, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.286, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.percent),
                GypsumProductSRLimit = 3.11,
                GypsumJFactor = 1,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300)
            };
            // IsEmitterProd, TssHigLim and HighSRProd are not set here and keep the ProductInfo
            // defaults.
            return info;

        }

        /// <summary>
        /// Returns an instance of product with product name 84614
        /// </summary>
        private static ProductInfo P51()
        {
            // Same J-factor pattern as P50: polymer 1, with calcite and polymer-gypsum at 1.213.
            // The polymer share 0.3829, all inhibitor, equals TotActives 38.29 percent. Unlike
            // P50, this entry sets HighSRProd true and TssHigLim 25.
            ProductInfo info = new()
            {
                ProductName = "84614",
                MinNo = "W94H9",
                Ptype = "Polymer Only",
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.213,
                TotActives = new Percentage(38.29, Percentage.Subunit.percent),
                GypsumPTPDiff = 0,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                HighSRProd = true,
                PHLowLim = 4,
                PHHigLim = 12,
                TssHigLim = 25,
                PhosphonateJFactor = 0,
                PercentOfPhosphonateActives = new Percentage(0, Percentage.Subunit.ratio),
                PolymerJFactor = 1,
                PhosphonateGypsumJFactor = 0,
                PolymerGypsumJFactor = 1.213,
                PercentOfPolymerActives = new Percentage(0.3829, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.3829, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.11,
                GypsumJFactor = 1,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300)
            };
            // GypsumPTPDiff 0 with limit 3.11 keeps the gypsum pairing.
            return info;
        }

        /// <summary>
        /// Returns an instance of product with product name 84922
        /// </summary>
        private static ProductInfo P52()
        {
            // Shares: phosphonate 0.06 plus polymer 0.149 gives 0.209, which is TotActives 20.9
            // percent, and the polymer share splits into inhibitor 0.132 plus dispersant 0.017.
            // Gypsum: 3.11 plus 0.76126825 gives 3.87126825.
            ProductInfo info = new()
            {
                ProductName = "84922",
                MinNo = "B11C4",
                Ptype = "Polymer & OrgPO4",
                CalcitePTPDiff = 6,
                CalciteJFactor = 1.2669,
                TotActives = new Percentage(20.9, Percentage.Subunit.percent),
                GypsumPTPDiff = 0.76126825,
                ProductCalciteSRLimit = 279.3,
                IsCalciteProd = true,
                IsGypsumProd = true,
                HighSRProd = false,
                IsEmitterProd = false,
                PHLowLim = 4,
                PHHigLim = 13,
                TssHigLim = 25,
                PhosphonateJFactor = 1.4556,
                PercentOfPhosphonateActives = new Percentage(0.06, Percentage.Subunit.ratio),
                PolymerJFactor = 1.204021466,
                PercentOfPolymerActives = new Percentage(0.149, Percentage.Subunit.ratio),
                InhibitorPolymerActivesPercentage = new Percentage(0.132, Percentage.Subunit.ratio),
                DispersantPolymerActivesPercentage = new Percentage(0.017, Percentage.Subunit.ratio),
                GypsumProductSRLimit = 3.87126825,
                GypsumJFactor = 0.788773737494758,
                PhosphonateGypsumJFactor = 0.5,
                PolymerGypsumJFactor = 1.0278,
                CalciumUpperLimit = new Calcium(1500),
                TemperatureUpperLimit = new Temperature(300)
            };

            // A new product needs both its own builder and an entry in GetProducts; without the
            // entry, neither GetProducts nor GetProductList returns it.
            return info;

        }
    }
}
