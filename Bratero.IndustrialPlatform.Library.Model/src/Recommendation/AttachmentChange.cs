/*
 * Pairs a FileAttachment payload with the Operation to apply to it; both types come from
 * referenced libraries.
 */
using Bratero.CorePlatform.Library.Model.Recommendation;
using Bratero.IndustrialPlatform.Library.Base.Recommendation;

namespace Bratero.IndustrialPlatform.Library.Model.Recommendation
{
    public class AttachmentChange {
        public FileAttachment NewValues { get; set; }
        public Operation Operation { get; set; }
    }
}
