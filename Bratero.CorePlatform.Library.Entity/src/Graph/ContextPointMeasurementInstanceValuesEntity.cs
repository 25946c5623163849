/*
 * Pairs a measurement instance id with its DataCaptureUnit text.
 */
#nullable enable

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointMeasurementInstanceValuesEntity
    {
        public long MeasurementInstanceId { get; set; }        
        public string? DataCaptureUnit { get; set; }     
        public ContextPointMeasurementInstanceValuesEntity()
        {
        }
        /// <summary>
        /// The parameter is non-nullable although the property allows null. The parameterless
        /// constructor leaves the unit null and the id 0.
        /// </summary>
        public ContextPointMeasurementInstanceValuesEntity(long measurementInstanceId,  string dataCaptureUnit)        {
            MeasurementInstanceId = measurementInstanceId;
            DataCaptureUnit = dataCaptureUnit;
        }
    }
}
