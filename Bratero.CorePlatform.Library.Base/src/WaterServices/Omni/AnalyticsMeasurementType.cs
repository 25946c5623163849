namespace Bratero.CorePlatform.Library.Base.WaterServices.Omni;

/// <summary>
/// The Analytics Measurement Type
/// </summary>
public enum AnalyticsMeasurementType
{
    /// <summary>
    /// Calculated is 0 and the default. Performance is 1.
    /// </summary>
    Calculated, 
    Performance
}
