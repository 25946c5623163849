/*
 * Lists measure tags, each paired with a HashMeasureTag value, under config ids, all grouped under
 * a document id.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class GeneralMeasureConfiguration
    {
        public string id { get; set; }

        public List<GeneralMeasureConfigMap> configurations { get; set; }
    }

    public class GeneralMeasureConfigMap
    {
        public string configId { get; set; }

        public List<MeasureTagList> MeasureTag { get; set; }
    }

    public class MeasureTagList
    {
        public string MeasureTag { get; set; }

        public string HashMeasureTag { get; set; }
    }
}
