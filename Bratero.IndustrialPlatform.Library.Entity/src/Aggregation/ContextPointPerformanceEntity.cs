/*
 * Holds a context point's performance as a percentage, with an optional RedirectionContextPointid.
 * Each constructor that takes a percentage scales it from a fraction to percent. A ContextPoint is
 * attached only when an id is supplied.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Entity.Aggregation
{
    public class ContextPointPerformanceEntity
    {
        public ContextPointEntity? ContextPoint { get; set; }

        public double? Percentage { get; set; }

        public long? RedirectionContextPointid { get; set; }

        public ContextPointPerformanceEntity(double? percentage, long contextPointId)
        {
            // A fraction becomes percent, so 0.85 gives 85. A null percentage stays null, because
            // lifted multiplication on double? carries the null through.
            Percentage = percentage * 100;
            // Only ContextPointId is set on this ContextPointEntity; its other members keep their
            // defaults.
            ContextPoint = new ContextPointEntity
            {
                ContextPointId = contextPointId,
            };

        }

        public ContextPointPerformanceEntity(double? percentage, long contextPointId, long redirectionContextPointid)
        {
            Percentage = percentage * 100;
            ContextPoint = new ContextPointEntity
            {
                ContextPointId = contextPointId,
            };
            RedirectionContextPointid = redirectionContextPointid;
        }

        public ContextPointPerformanceEntity()
        {
        }

        /// <summary>
        /// ContextPoint and RedirectionContextPointid stay null here, so code reading this object
        /// must check them for null.
        /// </summary>
        public ContextPointPerformanceEntity(double? percentage)
        {
            Percentage = percentage * 100;
        }
    }
}
