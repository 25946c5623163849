using System;


namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    ///     <para>Entity Name - event escalation entity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - inf_eventEscalation </para>
    ///     <para>Description - event escalation entity</para>
    /// </summary>
    public class EventEscalationEntity
    {
        /// <summary>
        /// Event instance id.
        /// </summary>
        public long EventInstanceId { get; set; }
        /// <summary>
        /// Event id .
        /// </summary>
        public int EventId { get; set; }
        /// <summary>
        /// Event state of an event .
        /// </summary>
        public long EventStateId { get; set; }
        /// <summary>
        ///  Start time of the event .
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// End time of the event.
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        ///  Duration of the event Hours.
        /// </summary>
        public int DurationHours { get; set; }
        /// <summary>
        /// Needed for JSON deserialization; StartTime and EndTime stay DateTime.MinValue.
        /// </summary>
        public EventEscalationEntity() { }
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventInstanceId"> Instance id of the event   </param>
        /// <param name="eventId">Id of the event</param>
        /// <param name="eventStateId">Id of the event state</param>
        /// <param name="startTime">Duration of the event start</param>
        /// <param name="endTime">Duration of the event end</param>
        /// <param name="durationHours">Duration of the event</param>
        public EventEscalationEntity(long eventInstanceId, int eventId, long eventStateId, DateTime startTime, DateTime endTime, int durationHours)
        {
            // DurationHours is stored as given and is not computed from StartTime and EndTime.
            EventInstanceId = eventInstanceId;
            EventId = eventId;
            EventStateId = eventStateId;
            StartTime = startTime;
            // EndTime is not checked against StartTime.
            EndTime = endTime;
            DurationHours = durationHours;
        }
        #endregion
    }
}
