/*
 * Flattens a nested map of Y values to per-product X values into a flat list of chart points, one
 * per inner entry, each labelled with a category name taken from the mining category.
 */
using System.Collections.Generic;

using Bratero.Modeling.UnitOperation.Mining.Graphs;

namespace Bratero.Modeling.UnitOperation.Mining.Graphs
{
    public class LineSeriesDataFormatter
    {

        /// <summary>
        /// Each outer key becomes YAxis, and each inner product-to-value pair becomes XAxis. Empty
        /// input gives an empty list.
        /// </summary>
        public static List<LineSeriesData> GetSeriesData(
                                    Dictionary<double, Dictionary<string, double>> data, 
                                    MiningProductCategoryTypes miningCategory
                                    )
        {
            var results = new List<LineSeriesData>();
            foreach(var kvpYAxis in data)
            {
                // For example, {10: {"A": 1.5, "B": 2}} gives two points, (A, 1.5, 10) and (B, 2,
                // 10), in dictionary enumeration order.
                foreach(var kvpList in kvpYAxis.Value)
                {
                    // Any category other than CaCO3_Calcite is labelled "Gypsum".
                    var contentValues = new LineSeriesData
                    {
                        Category = miningCategory == MiningProductCategoryTypes.CaCO3_Calcite ? "Calcite" : "Gypsum",
                        ProductId = kvpList.Key,
                        XAxis = kvpList.Value,
                        YAxis = kvpYAxis.Key
                    };

                    results.Add(contentValues);
                }
            }

            return results;
        }
    }

}
