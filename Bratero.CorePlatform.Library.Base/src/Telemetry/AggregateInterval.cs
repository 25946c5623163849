/*
 * Implicitly Hourly is 0, Daily 1 and Weekly 2, so unset means Hourly.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    public enum AggregateInterval
    {
        Hourly,
        Daily,
        Weekly
    }
}
