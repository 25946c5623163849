using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    /// <para>Entity Name - eventEntity</para>
    /// <para>Type - referential</para>
    /// <para>DB table / sp type - sp_get_eventInstance </para>
    /// <para>Description - event instance entity</para>
    /// </summary>
    public class EventEntity
    {
        /// <summary>
        /// Gets or sets eventId.
        /// </summary>
        public int EventId { get; set; }
        /// <summary>
        ///  Gets or sets EventName.
        /// </summary>
        public string EventName { get; set; }
        /// <summary>
        ///  Gets or sets EventDescription.
        /// </summary>
        public string EventDescription { get; set; }
        /// <summary>
        ///  Gets or sets EventType.
        /// </summary>
        public int EventType { get; set; }

        /// <summary>
        /// Gets or sets TelemetryType.
        /// </summary>
        public TelemetryType TelemetryType { get; set; }
        /// <summary>
        /// Needed for JSON deserialization; TelemetryType stays the enum member with value 0.
        /// </summary>
        public EventEntity() { }

        #region Constructor
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="eventId">Event Id</param>
        /// <param name="eventName">Event Name</param>
        /// <param name="eventDescription">Event Description</param>
        /// <param name="eventTypeId">Event TypeId</param>
        public EventEntity(int eventId, string eventName, string eventDescription, int eventTypeId)
        {
            EventId = eventId;
            EventName = eventName;
            EventDescription = eventDescription;
            EventType = eventTypeId;
            // TelemetryType is derived from the same id, so both fields carry the same number,
            // e.g. 3 and (TelemetryType)3.
            TelemetryType = (TelemetryType)EventType;
        }
        #endregion
    }
}
