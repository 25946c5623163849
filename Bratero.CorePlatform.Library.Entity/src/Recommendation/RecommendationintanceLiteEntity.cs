/*
 * Extends the measurement-instance record with a default subtype name, an annotation count,
 * measurement and STUI resource names, the creator id and a source id.
 */
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;

namespace Bratero.CorePlatform.Library.Entity.Recommendation;

public class RecommendationintanceLiteEntity : MeasurementInstanceEntity
{
    public string DefaultContextPointSubTypeName { get; set; }
    public int AnnotationCount { get; set; }
    public string MeasurementResourceName { get; set; }
    public string StuiResourceName { get; set; }
    public long CreatedBy { get; set; }
    public short SourceId { get; set; }

    /// <summary>
    /// The only constructor, so there is no parameterless one and every instance needs all twenty
    /// values. The first fourteen go, in the same order, to the MeasurementInstanceEntity base
    /// constructor, and the last six are stored here.
    /// </summary>
    public RecommendationintanceLiteEntity(long measurementInstanceId, long contextPointId, string contextPointName, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId, int contextPointSubTypeId, string defaultContextPointSubTypeName, int annotationCount, string measurementResourceName, string stuiResourceName, long createdBy, short sourceId) : base(measurementInstanceId, contextPointId, contextPointName, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, stuiName, instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId)
    {
        DefaultContextPointSubTypeName = defaultContextPointSubTypeName;
        AnnotationCount = annotationCount;
        MeasurementResourceName = measurementResourceName;
        StuiResourceName = stuiResourceName;
        CreatedBy = createdBy;
        SourceId = sourceId;
    }
}
