namespace Bratero.IndustrialPlatform.Library.Model.DimensionalUsageKeys;

/// <summary>
/// Names shared by the dimensional usage key maps.
/// </summary>
public static class Definitions
{
    /// <summary>
    /// Unit type of a usage key configuration; Scalar ones carry no unit symbols.
    /// </summary>
    public enum UnitType
    {
        Scalar
    }
}
