/*
 * Plain data holder for one event definition: callers either set the properties one by one after
 * the parameterless constructor or pass every value at once to the full constructor, which copies
 * each argument unchanged into the property of the same name.
 */
namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    /// Event definition of one measurement instance: which event (EventId, an EventCode value),
    /// its limits, on/off delays, dead band and priority.
    /// </summary>
    public class EventNotificationEntity
    {
        public int EventId { get; set; }

        public long ContextPointId { get; set; }

        public long MeasurementInstanceId { get; set; }

        public long EventInstanceId { get; set; }

        public string IncomingInstance { get; set; }

        /// <summary>
        /// Null means no limit is set, which is kept apart from a real limit of 0.
        /// </summary>
        public double? Limit { get; set; }

        public double? MaxLimit { get; set; }

        public int OnDelay { get; set; }

        public int OffDelay { get; set; }

        public double? DeadBand { get; set; }

        /// <summary>
        /// Inside this class the simple name TimeSpan means this double? property, so the
        /// System.TimeSpan type must be written out in full here.
        /// </summary>
        public double? TimeSpan { get; set; }

        public int EventPriority { get; set; }

        public bool IsWebAlarmRequired { get; set; }

        public EventNotificationEntity()
        { }

        public EventNotificationEntity(int eventId, long contextPointId, long measurementInstanceId, long eventInstanceId, string incomingInstance, double? limit, double? maxLimit, int onDelay, int offDelay, double? deadBand, double? timeSpan, int eventPriority, bool isWebAlarmRequired)
        {
            EventId = eventId;
            ContextPointId = contextPointId;
            MeasurementInstanceId = measurementInstanceId;
            EventInstanceId = eventInstanceId;
            IncomingInstance = incomingInstance;
            Limit = limit;
            MaxLimit = maxLimit;
            OnDelay = onDelay;
            OffDelay = offDelay;
            DeadBand = deadBand;
            TimeSpan = timeSpan;
            EventPriority = eventPriority;
            IsWebAlarmRequired = isWebAlarmRequired;
        }
    }
}
