/*
 * Rates the aluminum level of non-seawater tower water as Green, Yellow or Red, using limits that
 * depend on whether any of the HSP1, HSP2 or HCP dispersant polymers is present. Solve first
 * builds the dispersant part of the recommendation and picks the two limits from it. It then
 * compares the rounded Al ppm against those limits, appends the matching message and sets the
 * scaled value relative to the very-high limit.
 */
using System.Collections.Generic;
using System;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.Properties;
using Bratero.Modeling.Streams;
using System.Text;
using System.Globalization;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    public class AlFouling : PerformanceMetric
    {
        public override int SortOrder
        {
            get
            {
                return 13;
            }
        }

        /// <summary>
        /// The limits without polymer (0.3 and 0.55 ppm) are lower than the limits with polymer (2
        /// and 3 ppm). For example, 1 ppm Al is Red without polymer but Green with it.
        /// </summary>
        private static readonly Aluminum THRESH_HIGH_NO_POLYMER = new Aluminum(0.3, SpeciesSubunit.Ppm);
        private static readonly Aluminum THRESH_VERY_HIGH_NO_POLYMER = new Aluminum(0.55, SpeciesSubunit.Ppm);
        private static readonly Aluminum THRESH_HIGH_WITH_POLYMER = new Aluminum(2d, SpeciesSubunit.Ppm);
        private static readonly Aluminum THRESH_VERY_HIGH_WITH_POLYMER = new Aluminum(3d, SpeciesSubunit.Ppm);

        /// <summary>
        /// Both unit systems show aluminum in ppm, and a preferredUnit that has no entry here makes
        /// the lookup in Solve throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
        {
            {
                UnitSystem.SI,
                new Dictionary<Type, string>
                {
                    { typeof(Aluminum), SpeciesSubunit.Ppm.ToString() }
                }
            },
            {
                UnitSystem.US,
                new Dictionary<Type, string>
                {
                    { typeof(Aluminum), SpeciesSubunit.Ppm.ToString() }
                }
            }
        };

        public AlFouling()
        {
        }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            // Created in the invalid state; the steps below overwrite both its value and its
            // color.
            var result = new PerformanceMetricResult(MetricCategory.Scale,
                                                     Names.AlFouling,
                                                     MetricModelID.AlFouling,
                                                     new Aluminum(double.NaN));

            string separator = ci.TextInfo.ListSeparator;

            string valueUnit = DISPLAY_UNITS[preferredUnit][typeof(Aluminum)];

            bool list = false;
            var sb = new StringBuilder(DefaultStringBuilderCapacity);

            // Each polymer that is found appends its text. The format argument is an empty string
            // for the first entry and ci's list separator for each later one.
            if (towerWater.Nonconventional.HSP1 > HSP1.Zero
                || towerWater.Nonconventional.tagHSP1 > TagHSP1.Zero)
            {
                sb.AppendFormat(ci, Resources.PM_AlFoul_HSP1, (list == false ? string.Empty : separator));
                list = true;
            }

            if (towerWater.Nonconventional.HSP2 > HSP2.Zero
                || towerWater.Nonconventional.tagHSP2 > TagHSP2.Zero)
            {
                sb.AppendFormat(ci, Resources.PM_AlFoul_HSP2, (list == false ? string.Empty : separator));
                list = true;
            }

            if (towerWater.Nonconventional.tagHCP > TagHCP.Zero)
            {
                sb.AppendFormat(ci, Resources.PM_AlFoul_HCP, (list == false ? string.Empty : separator));
                list = true;
            }

            // When any polymer was listed, the dispersant list is inserted into the recommendation
            // and the higher pair of limits applies.
            Aluminum threshhold, veryHigh;
            if (list)
            {
                result.Recommendation = string.Format(ci, Resources.PM_AlFoul_DispersantList, sb);
                threshhold = THRESH_HIGH_WITH_POLYMER;
                veryHigh = THRESH_VERY_HIGH_WITH_POLYMER;
            }
            else
            {
                result.Recommendation = Resources.PM_AlFoul_NoAlDispersant;
                threshhold = THRESH_HIGH_NO_POLYMER;
                veryHigh = THRESH_VERY_HIGH_NO_POLYMER;
            }

            var resultAl = towerWater.Conventional.Al;
            result.ResultValue = resultAl;

            // Both sides are rounded before comparing, so a value that rounds to the limit counts
            // as within it. With no polymer and 0.4 ppm Al (if rounding leaves it as is), 0.4 is
            // above 0.3 but not above 0.55, which gives Yellow.
            if (RoundConcentration(resultAl[SpeciesSubunit.Ppm]) <= RoundConcentration(threshhold[SpeciesSubunit.Ppm]))
            {
                result.ResultColor = MetricColor.Green;
                result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Resources.PM_AlFoul_ValueGood, valueUnit), threshhold);
            }
            else if (RoundConcentration(resultAl[SpeciesSubunit.Ppm]) <= RoundConcentration(veryHigh[SpeciesSubunit.Ppm]))
            {
                result.ResultColor = MetricColor.Yellow;
                // The Yellow message quotes the high limit rather than the very-high one, while
                // the Red message takes no limit at all.
                result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Resources.PM_AlFoul_ValueHigh, valueUnit), threshhold);
            }
            else
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation += Resources.PM_AlFoul_ValueTooHigh;
            }

            // Only the numerator is rounded. For example, 0.4 ppm Al without polymer gives 0.4 /
            // 0.55 ≈ 0.73.
            result.ScaledResultValue = (RoundConcentration(resultAl[SpeciesSubunit.Ppm])/veryHigh[SpeciesSubunit.Ppm]);

            return result;
        }

        /// <summary>
        /// Returns false for seawater, so the manager never starts this metric in that case;
        /// products are not consulted.
        /// </summary>
        public override bool CanRun(Stream towerWater,
                                    List<ProductInfo> products,
                                    CWOData cwoData)
        {
            return !cwoData.SeaWater;
        }
    }
}
