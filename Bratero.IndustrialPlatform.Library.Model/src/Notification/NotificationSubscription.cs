/*
 * One subscription, with an Id, the event identity it follows, whether children and parents are
 * included, and its Subscriber list. The parameterless constructor leaves every member at its
 * default, so Subscriber is null until it is assigned.
 */
using Bratero.CorePlatform.Library.Model.Notifications;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationSubscription
    {
        public NotificationSubscription()
        {
        }

        public string Id { get; set; }
        public ContextualizedEventIdentity ContextualizedEventIdentity { get; set; }
        public bool IncludeChildren { get; set; }
        public bool IncludeParents { get; set; }
        public List<RecipientInfo> Subscriber { get; set; }

    }
}
