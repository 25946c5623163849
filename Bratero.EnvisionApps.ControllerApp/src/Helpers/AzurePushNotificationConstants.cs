/*
 * Holds the settings used to register with an Azure notification hub. The hub name and listen
 * connection string are read from AppSettingsManager.Settings during static initialization. Also
 * kept here are a channel name, subscription tags and per-platform JSON templates. The hub fills
 * each $(Name) placeholder in a template from the matching property of the notification being
 * sent. Every member is a settable static, so assigning one changes it for every later reader in
 * the process.
 */
using Bratero.EnvisionApps.Library.AppCore;

namespace Bratero.EnvisionApps.ControllerApp.Helpers
{
    public static class AzurePushNotificationConstants
    {
        public static string NotificationChannelName { get; set; } = "XamarinNotifyChannel";

        /// <summary>
        /// Read once, the first time this class is touched; later changes to the settings are not
        /// picked up.
        /// </summary>
        public static string NotificationHubName { get; set; } = AppSettingsManager.Settings["NOTIFICATIONHUB_NAME"];

        public static string ListenConnectionString { get; set; } = AppSettingsManager.Settings["NOTIFICATIONHUB_ENDPOINT"];

        /// <summary>
        /// The tag this device registers under; the hub delivers only notifications aimed at a
        /// matching tag.
        /// </summary>
        public static string[] SubscriptionTags { get; set; } = new string[] { "default" };

        //Json Template used for sending push notification to iOS
        public static string APNTemplateBody { get; set; } = "{\"aps\":{\"alert\":{\"title\":\"$(title)\",\"body\":\"$(body)\"}}}";

        //Json Template used for sending push notification to Android
        public static string FCMTemplateBody { get; set; } = "{\"data\":{\"Name\":\"$(Name)\",\"Title\":\"$(Title)\",\"Body\":\"$(Body)\",\"ControllerId\":\"$(ControllerId)\",\"FacilityDisplayText\":\"$(FacilityDisplayText)\",\"ControllerTechId\":\"$(ControllerTechId)\",\"IsNextGenController\":\"$(IsNextGenController)\",\"NotificationId\":\"$(NotificationId)\",\"ContAlarmLogId\":\"$(ContAlarmLogId)\",\"NotificationType\":\"$(NotificationType)\",\"AlarmName\":\"$(AlarmName)\",\"AlarmTime\":\"$(AlarmTime)\",\"IsSacController\":\"$(IsSacController)\",\"Badge\":\"$(Badge)\",\"RequestGUID\":\"$(RequestGUID)\",\"ResponseType\":\"$(ResponseType)\",\"ControllerTimeZoneName\":\"$(ControllerTimeZoneName)\",\"ControllerNameSerialNumber\":\"$(ControllerNameSerialNumber)\"}}";
    }
}
