/*
 * Holds only an optional RId and ScId pair.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class OverrideLimit
    {
        public int? RId { get; set; }
        public int? ScId { get; set; }
    }
}
