namespace Bratero.IndustrialPlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// FromMeasurementInstancesEntity stores information about html view of measurement instances.
    /// </summary>
    public class FromMeasurementInstancesEntity
    {
        /// <summary>
        /// Gets or sets ContextPointId
        /// </summary>
        /// <value>
        /// ContextPointId corresponds to Id of the context point associated to meaasurement.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets MeasurementId
        /// </summary>
        /// <value>
        /// MeasurementId corresponds to Id of the Measurement.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets StuiTypeId
        /// </summary>
        /// <value>
        /// StuiTypeId corresponds to Id of the stui type.
        /// </value>
        public int StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets StuiId
        /// </summary>
        /// <value>
        /// StuiId corresponds to Id of the stui.
        /// </value>
        public int StuiId { get; set; }

        /// <summary>
        /// Gets or sets MeasurementSource
        /// </summary>
        /// <value>
        /// MeasurementSource corresponds to Id of the source from which measurement was created.
        /// </value>
        public int MeasurementSource { get; set; }

        /// <summary>
        /// Gets or sets OriginType
        /// </summary>
        /// <value>
        /// OriginType corresponds to Id of the service from which origin was created.
        /// </value>
        public int OriginType { get; set; }

        /// <summary>
        /// Gets or sets MeasurementInstanceId
        /// </summary>
        /// <value>
        /// MeasurementInstanceId corresponds to Id of the measurement instance from measurement
        /// instances table.
        /// </value>
        public long? MeasurementInstanceId { get; set; }

        /// <summary>
        /// Parameterless form leaves MeasurementInstanceId null. The full constructor always gives
        /// it a value.
        /// </summary>
        public FromMeasurementInstancesEntity() { }

        /// <summary>
        /// FromMeasurementInstancesEntity constructor that initializes all the member variables of the class.
        /// </summary>
        /// <param name="contextPointId"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiTypeId"></param>
        /// <param name="stuiId"></param>
        /// <param name="measurementSourceId"></param>
        /// <param name="originId"></param>
        /// <param name="measurementInstanceId"></param>
        public FromMeasurementInstancesEntity
        (
            long contextPointId,
            long measurementId,
            int stuiTypeId,
            int stuiId,
            int measurementSourceId,
            int originId,
            long measurementInstanceId
        )
        {
            // The parameter names differ from the property names. measurementSourceId goes to
            // MeasurementSource and originId goes to OriginType, so keep this mapping when
            // reordering.
            ContextPointId = contextPointId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            MeasurementSource = measurementSourceId;
            OriginType = originId;
            // A long is widened into the nullable property, so this form can never produce a null
            // instance id.
            MeasurementInstanceId = measurementInstanceId;
        }
    }
}
