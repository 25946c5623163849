/*
 * Records one transition of an event state as a plain data holder: the state reached as an int,
 * when it happened, the limit and value involved, and who modified it and when.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Event
{
    public class EventStateTransitionEntity
    {
        /// <summary>
        /// EventStateId
        /// </summary>
        public long EventStateId { get; set; }

        /// <summary>
        /// State
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// TimeStamp
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Limit
        /// </summary>
        public double Limit { get; set; }


        /// <summary>
        /// Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// ModifiedBy of EventStateTransitionEntity.
        /// </summary>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// ModifiedOn of EventStateTransitionEntity.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Leaves the numbers at 0 and both DateTimes at default.
        /// </summary>
        public EventStateTransitionEntity()
        { }

        /// <summary>
        /// Copies all seven arguments unchanged into the like-named properties; State is a plain
        /// int, so any integer is accepted.
        /// </summary>
        public EventStateTransitionEntity(long eventStateId, int state, DateTime timeStamp, double limit, double value,
            long modifiedBy, DateTime modifiedOn)
        {
            EventStateId = eventStateId;
            State = state;
            TimeStamp = timeStamp;
            Limit = limit;
            Value = value;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
