/*
 * Where a value came from: Unknown (0), Manual, Telemetry or Calculated.
 */
namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum OriginType
    {
        Unknown = 0,
        Manual = 1,
        Telemetry = 2,
        Calculated = 3
    }
}
