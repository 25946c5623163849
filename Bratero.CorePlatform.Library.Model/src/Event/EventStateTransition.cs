using Bratero.IndustrialPlatform.Library.Entity.Event;

namespace Bratero.CorePlatform.Library.Model.Event
{
    /// <summary>
    /// Represents the state of the event at some instance of time
    /// </summary>
    public class EventStateTransition : EventStateTransitionEntity
    {
        public EventStateTransition()
        {
        }

        /// <summary>
        /// All arguments go unchanged to the entity base, which holds the timestamped state fields.
        /// </summary>
        public EventStateTransition(long eventStateId, int state, DateTime timeStamp, double limit, double value, long modifiedBy, DateTime modifiedOn)
            : base(eventStateId, state, timeStamp, limit, value, modifiedBy, modifiedOn)
        {
        }
    }
}
