/*
 * Performance metrics coded 0 to 5; an unset value reads as Fouling.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum PerformanceMeasurementMetric
    {
        Fouling = 0,
        Bio = 1,
        Scale = 2,
        Corrosion = 3,
        Efficiency = 4,
        Purity = 5
    }
}
