/*
 * Plain data holder for the state row of one event instance: it is filled either through the
 * parameterless constructor and setters or by the full constructor, which copies each argument
 * unchanged.
 */
namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    /// Current state of one event instance, with the limit and value that set it.
    /// </summary>
    public class EventStateEntity
    {
        public long EventStateId { get; set; }

        public long EventInstanceId { get; set; }

        public int State { get; set; }

        public DateTime StateStart { get; set; }

        public DateTime LastData { get; set; }

        public DateTime LastVisit { get; set; }

        /// <summary>
        /// Unlike the nullable Limit of EventNotificationEntity, Limit and Value here cannot be
        /// null, so one that is never set reads as 0.
        /// </summary>
        public double Limit { get; set; }

        public double Value { get; set; }

        public double? TimeSpan { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public EventStateEntity()
        { }

        /// <summary>
        /// The parameter timespan lands in the TimeSpan property, and every other parameter maps to
        /// the property of the same name.
        /// </summary>
        public EventStateEntity(long eventStateId, long eventInstanceId, int state, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double value, double? timespan, long modifiedBy, DateTime modifiedOn)
        {
            EventStateId = eventStateId;
            EventInstanceId = eventInstanceId;
            State = state;
            StateStart = stateStart;
            LastData = lastData;
            LastVisit = lastVisit;
            Limit = limit;
            Value = value;
            TimeSpan = timespan;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
