/*
 * Links one context point to its subscribers, with flags for whether child or parent context
 * points are included too.
 */
using Bratero.CorePlatform.Library.Model.Notifications;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class ContextUserMap
    {
        public long ContextPointId { get; set; }
        public List<RecipientInfo>? Subscriber { get; set; }
        public bool IncludeChildren { get; set; }
        public bool IncludeParents { get; set; }
    }
}
