using Bratero.IndustrialPlatform.Library.Base.Annotations;
using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Assets Annotations.
/// </summary>
public class ContextPointAnnotations : ContextPointAnnotationsEntity
{
    /// <summary>
    /// Simple construtor
    /// Initializes all prop to 0 or string.Empty 
    /// or the entity/subentity's constructor
    /// </summary>
    public ContextPointAnnotations()
    { }

    /// <summary>
    /// Full Constructor
    /// </summary>
    /// <param name="contextPointAnnotationId">Unique identifier for this entity.</param>
    /// <param name="contextPointId">Identifier of Context Point, mapped with this Annotation.</param>
    /// <param name="annotationType">The Annotation Type: Context or Context Point.</param>
    /// <param name="measurementDatetime">Measurement datetime of the context point at which annoation is added.</param>
    /// <param name="annotation">Annotation explaining the data changes.</param>
    /// <param name="createdOn">Created On date</param>
    /// <param name="createdBy">Created by</param>
    /// <param name="modifiedOn">Modified On date</param>
    /// <param name="modifiedBy">Modified by</param>
    public ContextPointAnnotations(
        long contextPointAnnotationId,
        long contextPointId,
        AnnotationType annotationType,
        DateTime measurementDatetime,
        string annotation,
        DateTime createdOn,
        long createdBy,
        DateTime modifiedOn,
        long modifiedBy)
        : base(
            contextPointAnnotationId,
            contextPointId,
            annotationType,
            measurementDatetime,
            annotation,
            createdOn,
            createdBy,
            modifiedOn,
            modifiedBy)
    { }

    /// <summary>
    /// Copy constructor that takes every field of an existing entity, so a plain entity can be
    /// returned as this model. A null argument throws NullReferenceException before the base
    /// constructor runs.
    /// </summary>
    public ContextPointAnnotations(ContextPointAnnotationsEntity c) : base(
            c.ContextPointAnnotationId,
            c.ContextPointId,
            c.AnnotationType,
            c.MeasurementDateTime,
            c.Annotation,
            c.CreatedOn,
            c.CreatedBy,
            c.ModifiedOn,
            c.ModifiedBy)
    { }
}
