namespace Bratero.IndustrialPlatform.Library.Base.Announcement
{
    /// <summary>
    /// Enumerop holding the types of Announcements
    /// </summary>
    public enum AnnouncementType
    {
        /// <summary>
        /// Release Notes
        /// </summary>
        ReleaseNote = 1,

        /// <summary>
        /// Training
        /// </summary>
        Training = 2,

        /// <summary>
        /// Outage
        /// </summary>
        Outage = 3,

        /// <summary>
        /// Announcement
        /// </summary>
        Announcement =4
    }
}
