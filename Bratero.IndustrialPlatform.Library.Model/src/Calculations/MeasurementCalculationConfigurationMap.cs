using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    /// <summary>Data type that holds Measurement calculations related configuration data</summary>
    public class MeasurementCalculationConfigurationMap
    {
        /// <summary>
        /// Top-level document: one identifier with a list of per-data-source calculation maps.
        /// </summary>
        public string Id { get; set; }
        public List<DataSourceMeasurementCalculationMaps> DataSourceMeasurementCalculationMaps { get; set; }
    }
}
