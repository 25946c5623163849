/*
 * Holds one event instance's ids, an optional limit and an incoming instance string. These are set
 * through the properties or all at once by the five-argument constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    public class EventInstances
    {
        public long EventInstanceId { get; set; }
        public int EventId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// Nullable, so an instance may carry no limit at all.
        /// </summary>
        public double? Limit { get; set; }
        public string IncomingInstance { get; set; }

        public EventInstances()
        {
        }

        public EventInstances(long eventInstanceId, int eventId, long contextPointId, double? limit, string incomingInstance)
        {
            this.EventInstanceId = eventInstanceId;
            this.EventId = eventId;
            this.ContextPointId = contextPointId;
            this.Limit = limit;
            this.IncomingInstance = incomingInstance;
        }
    }
}
