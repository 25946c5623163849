/*
 * Holds a free-text annotation tied to one measurement instance and the date and time it applies
 * to.
 */
namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    using System;

    public class MeasurementAnnotation
    {
        public long MeasurementInstanceId { get; set; }
        public DateTime MeasurementInstanceDateTime { get; set; }
        public string Annotation { get; set; }
    }
}
