/*
 * Holds six nullable thresholds from LLL up to HHH. ConfigItem creates one per item with every
 * value null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Limit
    {
        public double? LLL { get; set; }
        public double? LL { get; set; }
        public double? L { get; set; }
        public double? H { get; set; }
        public double? HH { get; set; }
        public double? HHH { get; set; }

    }
}
