/*
 * Groups the four series lists that make up a set of mining charts. The constructor gives each
 * public field an empty list, so callers can add items straight away, though any field can still
 * be reassigned.
 */
using Bratero.Modeling.UnitOperation.Mining.Graphs;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Mining.Graphs
{
    public class MiningCharts
    {
        public List<LineSeriesData> LineSeries;

        public List<CurrentSeriesData> CurrentSeries;

        public List<ManhattanSeriesData> ManhattanSeries;

        public List<MaxProductRecommendations> MaxProductRecommendations;

        public MiningCharts()
        {
            LineSeries = new List<LineSeriesData>();

            CurrentSeries = new List<CurrentSeriesData>();

            ManhattanSeries = new List<ManhattanSeriesData>();

            MaxProductRecommendations = new List<MaxProductRecommendations>();
        }
    }
}
