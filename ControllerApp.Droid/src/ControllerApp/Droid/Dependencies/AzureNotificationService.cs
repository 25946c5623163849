using System;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Firebase.Iid;
using WindowsAzure.Messaging;
using Xamarin.Forms;

namespace ControllerApp.Droid.Dependencies
{
    /// <summary>
    /// Registers this device's Firebase push token with the Azure notification hub under the
    /// subscription tags (the caller adds the signed-in user's email address and id to them), with
    /// the Android template that the app's notifications are sent through.
    /// </summary>
    public class AzureNotificationService : IAzureNotificationService
    {
        public void SendRegistrationToServer(string emailAddress)
        {
            try
            {
                var token = FirebaseInstanceId.Instance.Token;
                NotificationHub hub = new NotificationHub(AzurePushNotificationConstants.NotificationHubName, AzurePushNotificationConstants.ListenConnectionString, Forms.Context);

                // The native registration carries the tags; the template registration on its
                // handle gets the notifications sent with those tags.
                Registration registration = hub.Register(token, AzurePushNotificationConstants.SubscriptionTags);
                hub.RegisterTemplate(registration.PNSHandle, "defaultTemplate", AzurePushNotificationConstants.FCMTemplateBody, AzurePushNotificationConstants.SubscriptionTags);
            }
            catch (Exception e)
            {
                // A failed registration does not stop sign-in; it is reported like the app's other errors.
                App.ReportExceptionToAppCenter(e, null, "Error registering device for push notifications: " + emailAddress);
            }
        }
    }
}
