/*
 * Pairs an advisory message with its recipient list; the list may be null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class NotificationMessage
    {
        public AdvisoryMessage AdvisoryMessage { get; set; }
        public List<RecipientInfo>? Recipients { get; set; }
    }
}
