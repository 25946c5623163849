/*
 * Numbered from 1, so a default zero names no platform.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    public enum ControllerPlatform
    {
        Cassady = 1,
        Siemens = 2
    }
}
