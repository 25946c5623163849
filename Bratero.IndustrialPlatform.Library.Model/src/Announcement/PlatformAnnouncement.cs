/*
 * Extends the announcement entity with an optional seen flag, which Json.NET leaves out of
 * serialized output whenever it is null.
 */
using Bratero.IndustrialPlatform.Library.Entity.Announcement;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Announcement
{
    public class PlatformAnnouncement : AnnouncementEntity
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasNotificationSeen { get; set; }
    }
}
