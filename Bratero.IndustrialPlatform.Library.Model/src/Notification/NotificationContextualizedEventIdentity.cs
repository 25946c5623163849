/*
 * Pairs an AdvisoryIdentity with an AdvisoryContextUserMap so the two travel as one unit.
 */
using Bratero.CorePlatform.Library.Model.Notifications;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationContextualizedEventIdentity
    {
        public AdvisoryIdentity AdvisoryIdentity { get; set; }
        public AdvisoryContextUserMap AdvisoryContextUserMap { get; set; }
    }
}
