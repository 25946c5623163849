namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// All method for end-to-end dependency injection of notification management
    /// </summary>
    public interface INotificationsManager
    {
        /// <summary>
        /// Method to clear push notifications
        /// </summary>
        void ClearPushNotifications();
        /// <summary>
        /// Method to reset AppIcon Badge Count
        /// </summary>
        void ResetAppBadge();
        /// <summary>
        /// Method to set AppIcon Badge Count
        /// </summary>
        /// <param name="badgeCount"></param>
        void SetAppIconBadgeCount(int badgeCount);
    }
}
