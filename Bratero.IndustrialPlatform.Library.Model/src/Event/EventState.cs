/*
 * Extends the event state entity with the same constructor signature, passing every argument to
 * the base unchanged.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    public class EventState: Bratero.CorePlatform.Library.Entity.Event.EventStateEntity
    {
        /// <summary>
        /// Private, with no initializer, so it is null until assigned inside this class.
        /// </summary>
        private List<EventStateTransition> EventStateTransitions { get; set; }

        public EventState() { }

        public EventState(long eventStateId, long eventInstanceId, int state, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double value, double? timespan, long modifiedBy, DateTime modifiedOn)
         :base(eventStateId, eventInstanceId, state, stateStart, lastData, lastVisit, limit, value, timespan, modifiedBy, modifiedOn)
        {

        }

    }
}
