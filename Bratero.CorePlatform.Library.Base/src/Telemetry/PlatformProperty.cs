/*
 * Lists named platform properties. No member has an explicit value, so each one takes its position
 * counted from zero: Recipe is 0, CurrentStep is 1, and StepID, the last of 52 members, is 51.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// Enum for Platform Property that is shared along multiple platform services.
/// </summary>
public enum PlatformProperty
{
    Recipe,

    CurrentStep,

    TelemetryCategory,

    DataSourceContextIngestion,

    Services,

    CondenserDesignData,

    PropertyBag,

    PlatformSource,

    Routing,

    RetryTiming,

    Sender,

    ServiceType,

    ShipTo,

    SoldTo,

    System,

    RecipeStepName,

    ResubmitAttemptCount,

    RetryCount,

    RetrySourceEntity,

    RetryTargetEntity,

    RetryBlobPath,

    NotificationRequired,

    RetryOmniPerformanceMessage,

    OmniMessageCpId,

    SkipOmniCalculationValidation,

    IsMessageConsolidated,

    ToConsolidate,

    ControllerPlatform,

    SelfSubmitCount,

    DataCollectorGuid,

    UniversalType,

    SkipTableStorage,

    IsColdPath,

    IsRecalculatedMessage,

    CalculationType,

    LimsFileMessage,

    EquipmentContextIngestion,

    BlobPath,

    UniversalIdField,

    Subscription,

    RecipeName,

    LocalTimeTz,

    LimsTableRawMessage,

    IsRecipeStart,

    IsRecipeEnd,

    DepreciatedProperty,

    ActionValue,

    RecipeSubSystemType,

    RecipeCurrentStep,

    Name,

    IncrementOperations,

    /// <summary>
    /// Adding a member anywhere except after StepID renumbers every member below it, so a value
    /// already stored as a number would then read as a different property.
    /// </summary>
    StepID
}
