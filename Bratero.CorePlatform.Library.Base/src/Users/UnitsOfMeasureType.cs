namespace Bratero.CorePlatform.Library.Base.Users;

/// <summary>
/// Units of measure convert type
/// </summary>
public enum UnitsOfMeasureType
{
    /// <summary>
    /// USStandard: °F, 0.454 kg, 3.785 m³
    /// </summary>
    USStandard,

    /// <summary>
    /// Metric: °C, 1.0 kg, 1.0 m³
    /// </summary>
    Metric
}
