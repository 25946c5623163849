/*
 * Describes when a device counts as online through an identifier tag, a list of min and max
 * thresholds and tags to ignore; either bound of a ThresholdLimit may be null.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class ThresholdLimit
    {
        public double? Min { get; set; }

        public double? Max { get; set; }
    }

    /// <summary>
    /// Configuration for identifying a device as online
    /// </summary>
    public class OnlineConfiguration
    {
        public string IdentifierTag { get; set; }

        public List<ThresholdLimit> ThresholdLimits { get; set; }

        public List<string> IgnoreTags { get; set; }
    }
}
