using Bratero.IndustrialPlatform.Library.Base.Announcement;
using Bratero.CorePlatform.Library.Base.Notifications;

namespace Bratero.IndustrialPlatform.Library.Entity.Announcement
{
    /// <summary>
    /// Class to hold the Announcement Entity
    /// </summary>
    public class AnnouncementEntity
    {
        /// <summary>
        /// Unique idendifier for the cosmos document
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// attribute to enable support for data plane security.
        /// </summary>
        public long PartitionBy { get; set; }

        /// <summary>
        /// announcement type - Maintenance, Alert, Events
        /// </summary>
        public AnnouncementType AnnouncementType { get; set; }

        /// <summary>
        /// Target Audience - Other, WashHall, Application
        /// </summary>
        public TargetAudience TargetAudience { get; set; }

        /// <summary>
        /// Target Application Id
        /// </summary>
        public ApplicationType TargetApplication { get; set; }

        /// <summary>
        /// Specifies the minimum applicable version to show this announcement.
        /// </summary>
        public string? MinimumApplicableVersion { get; set; }

        /// <summary>
        /// Specifies the maximum applicable version to show this announcement.
        /// </summary>
        public string? MaximumApplicableVersion { get; set; }

        /// <summary>
        /// Sets the Title/headline for the announcement
        /// </summary>
        public string? AnnouncementTitle { get; set; }

        /// <summary>
        /// Store Announcement message as compressed blob in the entity
        /// </summary>
        public byte[] AnnouncementMessage { get; set; } = Array.Empty<byte>();

        /// <summary>
        /// Informs whether the announcement entity is published or not.
        /// </summary>
        public bool IsPublished { get; set; }

        /// <summary>
        /// Publish Date of Announcement
        /// </summary>
        public DateTime? PublishedDate { get; set; }

        /// <summary>
        /// The Date Announcements are valid until
        /// </summary>
        public DateTime? ValidUntilDate { get; set; }

        /// <summary>
        /// This will be the CDSID of the user who created the announcement.
        /// </summary>
        public long CreatedBy { get; set; }

        /// <summary>
        /// This will be the time at which the announcement was created.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// This will be the CDSID of the user who modified the announcement.
        /// </summary>
        public long? ModifiedBy { get; set; }

        /// <summary>
        /// This will be the time at which the announcement was modified.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

    }
}
