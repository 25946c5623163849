/*
 * Names an advisory by its source, sub-source and AdvisoryType value; all three are set directly.
 */
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class AdvisoryIdentity
    {
        public string AdvisorySource { get; set; }
        public string AdvisorySubSource { get; set; }
        public AdvisoryType AdvisoryType { get; set; }
    }
}
