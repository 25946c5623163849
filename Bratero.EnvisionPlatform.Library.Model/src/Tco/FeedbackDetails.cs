/*
 * Carries two ResponseItem lists, one for feedback categories and one for issue types.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    public class FeedbackDetails
    {
        public List<ResponseItem> FeedbackCategory { get; set; }
        public List<ResponseItem> IssueType { get; set; }
    }
}
