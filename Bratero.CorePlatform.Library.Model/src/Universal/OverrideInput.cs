/*
 * Identifies an override's input by ScId, RId and Tag, with Min and Max kept as strings rather
 * than numbers.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class OverrideInput
    {
        public int? ScId { get; set; }
        public int? RId { get; set; }
        public string Tag { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
    }
}
