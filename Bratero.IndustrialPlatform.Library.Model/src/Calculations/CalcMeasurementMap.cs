/*
 * A measurement map holds configurations. Each configuration is a ConfigId with a list of Mapping
 * entries that link a MeasurementId to a CalculationId, with optional StuiTypeId and StuiId. Both
 * lists are null until assigned.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    /// <summary>Data type that holds measurement mappings for calculations</summary>
    public class CalcMeasurementMap
    {
        public List<Configuration> Configurations { get; set; }
    }

    public class Mapping
    {
        public int MeasurementId { get; set; }
        public int CalculationId { get; set; }
        public string Measurement { get; set; }
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
    }

    public class Configuration
    {
        public string ConfigId { get; set; }
        public List<Mapping> Mappings { get; set; }
    }
}
