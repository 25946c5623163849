// Stand-in for Xamarin.GooglePlayServices.Base (Android.Gms.Common), Xamarin.Firebase.Analytics
// (Firebase.Analytics) and AndroidX.Core (App, Content, Graphics): Play Services are present on this
// device; analytics events go to the telemetry log (stubs/Telemetry); notifications built with
// NotificationCompat print through NotificationManager; every permission is granted.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>
        /// Always reports Success and ignores the context, whereas the real GoogleApiAvailability
        /// checks whether Play Services is installed and current on the device.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public bool IsUserResolvableError(int errorCode) => errorCode != ConnectionResult.Success;
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics sInstance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => sInstance;

        /// <summary>Logs the event and its parameters to the telemetry log.</summary>
        public void LogEvent(string name, Bundle parameters)
        {
            var text = parameters == null ? name : name + " " + string.Join(", ", parameters.KeySet().Select(k => k + "=" + parameters.GetString(k)));
            Telemetry.TelemetryLog.Write("Firebase", text);
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>The app holds every permission on this host.</summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>A content URI for the file (content://authority/path).</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => Android.Net.Uri.Parse("content://" + authority + "/" + Uri.EscapeDataString(file.AbsolutePath.TrimStart('/')).Replace("%2F", "/"));
    }
}

namespace AndroidX.Core.Graphics
{
    public static class ColorUtils
    {
        /// <summary>
        /// Unlike AndroidX, which throws IllegalArgumentException for alpha outside 0 to 255, there
        /// is no range check here; alpha 300 keeps only its low byte, 0x2C.
        /// </summary>
        public static int SetAlphaComponent(int color, int alpha) => (color & 0x00ffffff) | (alpha << 24);
    }
}

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityHigh = 1;
        public const int PriorityDefault = 0;
        public const int VisibilityPublic = 1;
        public const int VisibilityPrivate = 0;

        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            internal string Text { get; private set; }

            public BigTextStyle BigText(string text) { Text = text; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification mNotification = new Notification();

            public Builder(Context context, string channelId) => mNotification.ChannelId = channelId;

            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { mNotification.Title = title; return this; }
            public Builder SetContentText(string text) { mNotification.Text = text; return this; }
            /// <summary>
            /// Big text overwrites the notification's content text, unlike AndroidX, which keeps
            /// the collapsed text and the expanded big text apart.
            /// </summary>
            public Builder SetStyle(Style style) { if (style is BigTextStyle big && big.Text != null) mNotification.Text = big.Text; return this; }
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetPriority(int priority) => this;
            public Builder SetVisibility(int visibility) => this;
            public Builder SetDefaults(int defaults) => this;
            public Notification Build() => mNotification;
        }
    }
}
