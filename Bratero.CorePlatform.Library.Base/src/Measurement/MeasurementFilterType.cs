/*
 * Whether a measurement filter covers all items (0, the default) or only selected ones.
 */
namespace Bratero.CorePlatform.Library.Base.Measurement
{
    public enum MeasurementFilterType
    {
        All = 0,
        Selected = 1
    }
}
