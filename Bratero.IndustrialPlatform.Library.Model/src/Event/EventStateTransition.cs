/*
 * Wraps the event state transition entity, adding only constructors; the full constructor forwards
 * its seven arguments to the base in the same order.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    public class EventStateTransition : Bratero.IndustrialPlatform.Library.Entity.Event.EventStateTransitionEntity
    {

        public EventStateTransition() { }

        public EventStateTransition(long eventStateId, int state, DateTime timeStamp, double limit, double value, long modifiedBy, DateTime modifiedOn)
            : base(eventStateId, state, timeStamp, limit, value, modifiedBy, modifiedOn)
        {

        }
    }

}
