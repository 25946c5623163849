/*
 * Describes a measurement instance placed under a context point, with its names, type ids, source,
 * incoming instance and Stu ids. ContextMeasurements groups a sequence of these under one parent
 * context point id.
 */
using System.Collections.Generic;
using System.Threading.Channels;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class HierarchicalMeasurementInstance
    {
        /// <summary>
        /// Copies every argument into its property, and the int and short parameters widen to long
        /// without loss. The parameter order differs from the property order, and stuiId and
        /// stuiTypeId land in StuId and StuTypeId. Positional callers must therefore follow this
        /// exact signature.
        /// </summary>
        public HierarchicalMeasurementInstance(long contextpointid, string contextpointName, int contextpointtypeid, int contextpointsubtypeid, long measurementInstanceId, string measurementSource, string incomingInstance, short instanceId, int stuiId, short stuiTypeId, long measurementId, string measurementName, string resourceName)

        {
            ContextPointID = contextpointid;
            ContextPointName = contextpointName;
            ContextPointTypeId = contextpointtypeid;
            ContextPointSubTypeId = contextpointsubtypeid;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementName = measurementName;
            MeasurementSource = measurementSource;
            StuId = stuiId;
            StuTypeId = stuiTypeId;
            IncomingInstance = incomingInstance;
            InstanceID = instanceId;
            MeasurementID = measurementId;
            ResourceName = resourceName;

        }
        public long ContextPointID { get; set; }
        public string ContextPointName { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public string MeasurementName { get; set; }
        public string MeasurementSource { get; set; }
        public long StuId { get; set; }
        public long StuTypeId { get; set; }
        public string IncomingInstance { get; set; }
        public long InstanceID { get; set; }
        public long MeasurementID { get; set; }
        public string ResourceName { get; set; }
    }
    /// <summary>
    /// HierarchicalMeasurementInstances has no initializer and starts as null, so check it before
    /// enumerating.
    /// </summary>
    public class ContextMeasurements
    {
        public long ParentContextPointID { get; set; }
        public IEnumerable<HierarchicalMeasurementInstance>? HierarchicalMeasurementInstances { get; set; }
    }
}
