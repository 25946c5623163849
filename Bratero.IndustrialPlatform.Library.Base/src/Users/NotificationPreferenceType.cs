namespace Bratero.IndustrialPlatform.Library.Base.Users
{
    /// <summary>
    /// Enum for email notification type
    /// </summary>
    public enum NotificationPreferenceType
    {
        /// <summary>
        /// To Receive the email notification
        /// </summary>
        ReceiveEmail = 1,

        /// <summary>
        /// To Receive the notification for super critical changes
        /// </summary>
        ReceiveSuperCritical = 2,

        /// <summary>
        /// To Receive the notification for critical changes
        /// </summary>
        ReceiveCritical = 3,
        
        /// <summary>
        /// To Receive the notification for non critical changes release notes
        /// </summary>
        ReceiveNonCritical = 4,
    }
}
