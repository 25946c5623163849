/*
 * Lists aggregate kinds numbered 0 to 7 explicitly, so ValueCount, at 0, is the default of an
 * unset field.
 */
namespace Bratero.CorePlatform.Library.Base.WaterServices.Omni;

/// <summary>
/// Analytics aggregate type
/// </summary>
public enum AnalyticsAggregateType
{
    ValueCount=0, 
    ValueSum=1, 
    PerformanceCount=2, 
    PerformanceSum=3, 
    LatestValue=4, 
    FirstValue=5, 
    Sum=6, 
    Count=7
}
