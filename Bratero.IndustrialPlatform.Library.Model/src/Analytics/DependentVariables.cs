namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// Dependent variables of a measurement.
    /// </summary>
    public class DependentVariables
    {
        /// <summary>
        /// This is the only constructor, so all four values are required. instanceId is a short, so
        /// an int instance id from the other models needs an explicit cast, and the cast can
        /// overflow above 32767.
        /// </summary>
        public DependentVariables(long measurementInstanceId, string incomingInstance, long measureId, short instanceId)
        {
            MeasurementInstanceId = measurementInstanceId;
            IncomingInstance = incomingInstance;
            MeasureId = measureId;
            InstanceId = instanceId;
        }

        /// <summary>
        /// Gets or sets the measurement instance identifier.
        /// </summary>
        /// <value>
        /// The measurement instance identifier.
        /// </value>
        public long MeasurementInstanceId { get; set; }
        /// <summary>
        /// Gets or sets the name of the incoming instance.
        /// </summary>
        /// <value>
        /// The name of the incoming instance.
        /// </value>
        public string IncomingInstance { get; set; }
        /// <summary>
        /// Gets or sets the measure identifier.
        /// </summary>
        /// <value>
        /// The measure identifier.
        /// </value>
        public long MeasureId { get; set; }
        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public short InstanceId { get; set; }
    
    }
}
