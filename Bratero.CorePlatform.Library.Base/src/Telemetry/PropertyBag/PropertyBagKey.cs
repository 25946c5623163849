namespace Bratero.CorePlatform.Library.Base.Telemetry.PropertyBag;

/// <summary>
/// Enum for PropertyBagKey
/// </summary>
public enum PropertyBagKey
{
    /// <summary>
    /// Values are implicit from 0. Each key pairs with PropertyBagValue members carrying the same
    /// prefix.
    /// </summary>
    RollupLevel,

    AdvisoryType,

    AdvisorySubType,

    LimsSampleTest,

    StorageIdentifier
}
