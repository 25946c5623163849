/*
 * Holds one measurement instance's details as properties: its ids, measurement source, stui type
 * and id, incoming instance, display name and modifier. The parameterless constructor leaves every
 * value at its default so setters can fill it, and the full constructor copies each argument into
 * the property of the same name.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class PortDataSourceMeasurementDetails
    {
        public long MeasurementInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public string MeasurementSource { get; set; }
        public long MeasurementId { get; set; }
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public string IncomingInstance { get; set; }
        public short InstanceId { get; set; }
        public string DisplayName { get; set; }
        public long ModifiedBy { get; set; }

        public PortDataSourceMeasurementDetails() { }

        /// <summary>
        /// Several neighbouring parameters share a type, such as the three leading ids (long, long,
        /// then long measurementId after a string), so swapped positional arguments still compile
        /// and are stored without any check.
        /// </summary>
        public PortDataSourceMeasurementDetails(long measurementInstanceId, long contextPointId, string measurementSource, long measurementId, short stuiTypeId, int stuiId,
                                                string incomingInstance, short instanceId, string displayName, long modifiedBy)
        {
            MeasurementInstanceId = measurementInstanceId;
            ContextPointId = contextPointId;
            MeasurementSource = measurementSource;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            IncomingInstance = incomingInstance;
            InstanceId = instanceId;
            DisplayName = displayName;
            ModifiedBy = modifiedBy;
        }
    }
}
