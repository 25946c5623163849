/*
 * Delete options for a measurement mapping, with None as the zero default.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum MeasurementMappingDeleteType
    {
        None = 0,
        DeleteMapping = 1,
        StopNow = 2
    }
}
