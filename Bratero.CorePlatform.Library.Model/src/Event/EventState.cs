/*
 * Event state model that adds nothing to EventStateEntity beyond two constructors; the
 * parameterless one sets nothing itself.
 */
using Bratero.CorePlatform.Library.Entity.Event;

namespace Bratero.CorePlatform.Library.Model.Event
{
    /// <summary>
    /// Represents state of the events
    /// </summary>
    public class EventState : EventStateEntity
    {
        private List<EventStateTransition> EventStateTransitions { get; set; }

        public EventState()
        {
        }

        /// <summary>
        /// Passes all eleven values unchanged to the base constructor, in the same order.
        /// </summary>
        public EventState(long eventStateId, long eventInstanceId, int state, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double value, double? timespan, long modifiedBy, DateTime modifiedOn)
            : base(eventStateId, eventInstanceId, state, stateStart, lastData, lastVisit, limit, value, timespan, modifiedBy, modifiedOn)
        {
        }
    }
}
