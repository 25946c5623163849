/*
 * Mutable settings record that ties a context point and measurement to two optional limits, event
 * ids, a web-alarm flag and asset and dag ids. It can be created empty and filled through the
 * setters, or filled in one step by the full constructor, which copies each argument to the
 * property of the same name without any check.
 */
namespace Bratero.CorePlatform.Library.Entity.Event
{
    public class EventConfiguration
    {
        public long ContextPointId { get; set; }
        public long MeasurementId { get; set; }
        /// <summary>
        /// Both limits are nullable, so "no limit set" (null) stays distinct from a limit of 0.
        /// </summary>
        public double? LowerLimit { get; set; }
        public double? LowLowLimit { get; set; }
        public long EventInstanceId { get; set; }
        public int EventId { get; set; }
        public bool IsWebAlarmRequired { get; set; }
        public long MeasurementInstanceId { get; set; }
        public string MeasurementName { get; set; }
        public int AssetSubTypeId { get; set; }
        public long DagId { get; set; }
        public EventConfiguration()
        {
        }

        /// <summary>
        /// Several neighbouring parameters share a type (long or int), so two swapped arguments of
        /// the same type still compile and land in the wrong properties.
        /// </summary>
        public EventConfiguration(long contextPointId, long measurementId, double? lowerLimit, double? lowLowLimit, long eventInstanceId, int eventId, bool isWebAlarmRequired, long measurementInstanceId, string measurementName, int assetSubTypeId, long dagId)
        {
            ContextPointId = contextPointId;
            MeasurementId = measurementId;
            LowerLimit = lowerLimit;
            LowLowLimit = lowLowLimit;
            EventInstanceId = eventInstanceId;
            EventId = eventId;
            IsWebAlarmRequired = isWebAlarmRequired;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementName = measurementName;
            AssetSubTypeId = assetSubTypeId;
            DagId = dagId;
        }
    }
}
