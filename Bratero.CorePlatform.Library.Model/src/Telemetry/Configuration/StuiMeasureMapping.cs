/*
 * Maps an input measurement id and a product class to a relay name and relay measurement, together
 * with the Stui type and id. GeneralRelayMapping groups these under an id with a tag list.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class GeneralRelayMapping
    {
        public string Id { get; set; }

        public List<string> Tags { get; set; }

        public List<StuiMeasureMapping> StuiMappings { get; set; }
    }

    public class StuiMeasureMapping
    {
        public int InputMeasurementId { get; set; }

        public int ProductClassTypeId { get; set; }

        public string ProductClassType { get; set; }

        public string RelayName { get; set; }

        public int RelayMeasurementId { get; set; }

        public int StuiTypeId { get; set; }

        public int StuiId { get; set; }
    }
}
