/*
 * Groups a mapping id with its analytics configuration entries and column definitions.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class AnalyticalModelMap
    {
        public string Id { get; set; }
        public List<Analytics.AnalyticalModelMappingConfigs> Configurations { get; set; }
        public List<Analytics.AnalyticalModelMappingColumns> Columns { get; set; }
        public AnalyticalModelMap()
        { }
        /// <summary>
        /// Stores the given list references as they are, so later changes to the caller's lists
        /// show through this map.
        /// </summary>
        public AnalyticalModelMap(string id, List<Analytics.AnalyticalModelMappingConfigs> configurations, List<Analytics.AnalyticalModelMappingColumns> columns)
        {
            Id = id;
            Configurations = configurations;
            Columns = columns;
        }
    }
}
