/*
 * Carries one context point's identifiers together with the measurement instance and measurement
 * ids linked to it, plus a parent context point id. It is a flat record with no behaviour, filled
 * either property by property after the empty constructor or all at once through the full one.
 */
namespace Bratero.CorePlatform.Library.Model.Measurements
{
    public class ContextPointMeasurementDetails
    {
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointStatusTypeId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long MeasurementId { get; set; }
        public string IncomingInstance { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        public long? AssetCpId { get; set; }
        public long ContextPointIdParent { get; set; }
        /// <summary>
        /// Leaves every property at its default: null for the two strings and the four nullable
        /// ids, zero for all the rest.
        /// </summary>
        public ContextPointMeasurementDetails() { }

        /// <summary>
        /// Copies each argument into the property of the same name, in declaration order; StuiId,
        /// StuiTypeId and AssetCpId may be passed as null.
        /// </summary>
        public ContextPointMeasurementDetails(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, long measurementInstanceId, long measurementId, string incomingInstance, int? stuiId, int? stuiTypeId, long? assetCpId, long contextPointIdParent)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointStatusTypeId = contextPointStatusTypeId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            IncomingInstance = incomingInstance;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            AssetCpId = assetCpId;
            ContextPointIdParent = contextPointIdParent;
        }
    }
}
