using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) of Measurement Instances Annotations.
/// </summary>
public class MeasurementInstanceAnnotation : MeasurementInstanceAnnotationEntity
{
    /// <summary>
    /// Exists only on this model, so no constructor sets it and it starts false.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Simple construtor
    /// Initializes all prop to 0 or string.Empty 
    /// or the entity/subentity's constructor
    /// </summary>
    public MeasurementInstanceAnnotation()
    { }

    /// <summary>
    /// Full Constructor
    /// </summary>
    /// <param name="measurementInstancesAnnotationId">Unique identifier refers to the annotation ID and is incremental.</param>
    /// <param name="measurementInstanceId">Unique identifier refers to the measurement instance ID.</param>
    /// <param name="measurementInstanceDateTime">Represents the date of historical data for which annotations are added on a specific time.</param>
    /// <param name="annotation">Annotations added by the individual user.</param>
    /// <param name="createdOn">Defines the creation date.</param>
    /// <param name="modifiedBy">Defines the user who modified last.</param>
    /// <param name="modifiedOn">Defines the modified date.</param>
    /// <param name="modifiedByName">Defines the user who has modified or created annotations.</param>
    public MeasurementInstanceAnnotation(
        long measurementInstancesAnnotationId,
        long measurementInstanceId,
        DateTime measurementInstanceDateTime,
        string annotation,
        DateTime createdOn,
        long modifiedBy,
        DateTime modifiedOn,
        string modifiedByName
        )
        : base(
            measurementInstancesAnnotationId,
            measurementInstanceId,
            measurementInstanceDateTime,
            annotation,
            createdOn,
            modifiedBy,
            modifiedOn,
            modifiedByName)
    { }
}
