/*
 * Indicator kinds: MONITOR is 0, and KCI, KSI and KPI count up from 1 to 3.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum IndicatorType
    {
        MONITOR = 0,
        KCI,
        KSI,
        KPI
    }
}
