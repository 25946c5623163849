using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    /// <summary>Data type that holds Measurement formula or calculation data</summary>
    public class CalculationMap
    {
        /// <summary>
        /// The measurement produced from DependentMeasurements by the calculation named in
        /// CalculationTypeId.
        /// </summary>
        public MeasurementInstance CalculatedMeasurement { get; set; }
        public List<MeasurementInstance> DependentMeasurements { get; set; }
        public int CalculationTypeId { get; set; }
    }
}
