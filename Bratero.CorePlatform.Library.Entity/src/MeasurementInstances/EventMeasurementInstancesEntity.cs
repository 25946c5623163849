namespace Bratero.CorePlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// Pairs one event instance with one measurement instance; neither id is checked here.
    /// </summary>
    public class EventMeasurementInstancesEntity
    {
        /// <summary>
        /// Gets or Sets Event Instance Identifier
        /// </summary>
        public long EventInstanceId { get;set; }

        /// <summary>
        /// Gets or Sets Measurement Instance Identifier
        /// </summary>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets the default constructor
        /// </summary>
        public EventMeasurementInstancesEntity() { }

        /// <summary>
        /// Both ids are taken as given; nothing stops a duplicate pair.
        /// </summary>
        public EventMeasurementInstancesEntity(long eventInstanceId, long measurementInstanceId)
        {
            EventInstanceId = eventInstanceId;
            MeasurementInstanceId = measurementInstanceId;
        }
    }
}
