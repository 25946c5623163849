/*
 * Clears every notification the app has posted, provided the notification service is available.
 * The two badge methods do nothing on Android, so calls made to them through the shared interface
 * have no effect here.
 */
using Android.App;
using AndroidX.Core.App;
using Bratero.EnvisionApps.ControllerApp.Dependencies;

namespace ControllerApp.Droid.Dependencies
{
    public class NotificationsManager : INotificationsManager
    {
        public void ClearPushNotifications()
        {
            if (Android.App.Application.Context.GetSystemService(Android.Content.Context.NotificationService) is NotificationManager notificationManager)
            {
                notificationManager.CancelAll();
            }
        }

        public void ResetAppBadge()
        {
            // Not applicable for Android
        }

        public void SetAppIconBadgeCount(int badgeCount)
        {
            // Not applicable for Android
        }
    }
}
