/*
 * Maps a measurement id to a list of source id, Stui id and Stui type id triples; GeneralConfigMap
 * holds a list of these.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class EdataMappings
    {
        public int MeasurementId { get; set; }

        public List<EdataStuiMapping> EdataStuiMapping { get; set; }
    }

    public class EdataStuiMapping
    {
        public int SourceId { get; set; }

        public int StuiId { get; set; }

        public int StuiTypeId { get; set; }
    }
}
