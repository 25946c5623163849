/*
 * Groups calculation maps for one data source and asset type. AssetTypeSubTypeId is nullable, and
 * CalculationMaps stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    /// <summary>Data type that holds configuration for each data source</summary>
    public class DataSourceMeasurementCalculationMaps
    {
        public string DataSourceType { get; set; }
        public string DataSource { get; set; }
        public string AssetType { get; set; }
        public int? AssetTypeSubTypeId { get; set; }
        public List<CalculationMap> CalculationMaps { get; set; }
    }
}
