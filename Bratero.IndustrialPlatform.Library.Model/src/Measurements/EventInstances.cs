/*
 * Describes one event instance tied to a context point, with an optional numeric limit and an
 * incoming-instance string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class EventInstances
    {
        public long EventInstanceId { get; set; }

        public int EventId { get; set; }

        public long ContextPointId { get; set; }

        /// <summary>
        /// The limit is nullable, so a missing limit stays null rather than 0.
        /// </summary>
        public double? Limit { get; set; }

        public string IncomingInstance { get; set; }

        /// <summary>
        /// The parameterless constructor leaves Limit and IncomingInstance null and all ids at 0.
        /// </summary>
        public EventInstances()
        {

        }
        /// <summary>
        /// Assigns the five arguments unchanged.
        /// </summary>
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
