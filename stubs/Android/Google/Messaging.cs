// Stand-in for MSAL's Android continuation (Microsoft.Identity.Client.AuthenticationContinuationHelper),
// Xamarin.Firebase.Iid (Firebase.Iid) and the Azure Notification Hubs Android SDK (WindowsAzure.Messaging):
// the device's push token is made once and kept in the data folder; the hub keeps the device's
// registrations (handle, tags, template) in <data>/notificationhub.json, as the hub service would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xamarin.Essentials;

namespace Microsoft.Identity.Client
{
    public static class AuthenticationContinuationHelper
    {
        /// <summary>
        /// Hands a sign-in activity's result back to MSAL. MSAL on this device starts no sign-in
        /// activity, so no interactive request is ever waiting for one.
        /// </summary>
        public static void SetAuthenticationContinuationEventArgs(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        private static readonly object sLock = new object();

        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>This installation's push token (made on first use, then kept).</summary>
        public string Token
        {
            get
            {
                lock (sLock)
                {
                    var file = Path.Combine(EssentialsHost.DataDirectory, "firebase_iid.txt");
                    if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                    return File.ReadAllText(file).Trim();
                }
            }
        }
    }
}

namespace WindowsAzure.Messaging
{
    public class Registration : Java.Lang.Object
    {
        public string RegistrationId { get; set; }

        public string PNSHandle { get; set; }

        public string NotificationHubPath { get; set; }

        public List<string> Tags { get; set; } = new List<string>();
    }

    public class TemplateRegistration : Registration
    {
        public string TemplateName { get; set; }

        public string BodyTemplate { get; set; }
    }

    public class NotificationHub : Java.Lang.Object
    {
        private static readonly object sLock = new object();
        private readonly string mPath;

        public NotificationHub(string notificationHubPath, string connectionString, Android.Content.Context context)
        {
            if (string.IsNullOrEmpty(notificationHubPath)) throw new ArgumentException("notificationHubPath");
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("connectionString");
            mPath = notificationHubPath;
        }

        /// <summary>The native registration of this handle (replacing an earlier one).</summary>
        public Registration Register(string pnsHandle, params string[] tags)
            => Save(new Registration { PNSHandle = pnsHandle, NotificationHubPath = mPath, Tags = (tags ?? Array.Empty<string>()).ToList() }, null);

        /// <summary>The template registration of this handle under the template name (replacing an earlier one).</summary>
        public TemplateRegistration RegisterTemplate(string pnsHandle, string templateName, string template, params string[] tags)
            => (TemplateRegistration)Save(new TemplateRegistration { PNSHandle = pnsHandle, NotificationHubPath = mPath, TemplateName = templateName, BodyTemplate = template, Tags = (tags ?? Array.Empty<string>()).ToList() }, templateName);

        private static Registration Save(Registration registration, string templateName)
        {
            if (string.IsNullOrEmpty(registration.PNSHandle)) throw new ArgumentException("pnsHandle");
            lock (sLock)
            {
                var file = Path.Combine(EssentialsHost.DataDirectory, "notificationhub.json");
                var all = File.Exists(file) ? JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(File.ReadAllText(file)) : new List<Dictionary<string, JsonElement>>();
                all.RemoveAll(r => r["PNSHandle"].GetString() == registration.PNSHandle && r["NotificationHubPath"].GetString() == registration.NotificationHubPath
                    && r["TemplateName"].GetString() == templateName);
                registration.RegistrationId = Guid.NewGuid().ToString("N");
                var record = new Dictionary<string, object>
                {
                    ["RegistrationId"] = registration.RegistrationId,
                    ["NotificationHubPath"] = registration.NotificationHubPath,
                    ["PNSHandle"] = registration.PNSHandle,
                    ["Tags"] = registration.Tags,
                    ["TemplateName"] = templateName,
                    ["BodyTemplate"] = (registration as TemplateRegistration)?.BodyTemplate,
                };
                all.Add(JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(JsonSerializer.Serialize(record)));
                File.WriteAllText(file, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
            }
            return registration;
        }
    }
}
