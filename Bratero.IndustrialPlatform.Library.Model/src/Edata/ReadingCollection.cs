/*
 * Groups the readings, annotations and creator recorded for one measurement date. Both lists and
 * the creator start as null, so consumers must check them before use.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;


namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    public class ReadingCollection
    {
        /// <summary>
        /// All the readings attached to MappingLocationAndParameter MeasurementInstanceId by MeasuredDate.
        /// </summary>
        public List<MeasurementInstanceReading>? MeasurementInstanceReadings { get; set; } = null;

        /// <summary>
        /// If it is never set, this keeps the DateTime default, DateTime.MinValue.
        /// </summary>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// Annotations
        /// </summary>
        public List<ContextPointAnnotations>? Annotations { get; set; } = null;


        public UserLight? CreatedBy { get; set; } = null;

        public ReadingCollection()
        {


        }
    }
}
