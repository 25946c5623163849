/*
 * The single Xamarin.Forms activity. OnCreate sets the culture and initializes Essentials, Forms,
 * the current-activity plugin, the AppDynamics agent and the autosync container, then creates the
 * notification channel if enabled and loads DroidApp. A message subscription switches the screen
 * orientation as pages appear. Permission and activity results are forwarded to the plugins and to
 * MSAL so their pending requests can finish.
 */
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Content;
using Microsoft.Identity.Client;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using System;
using System.Globalization;
using System.Threading;
using System.Timers;
using Java.IO;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppDynamics;
using AppDynamics.Droid;
using Android.Views;

namespace Bratero.IndustrialApps.Edata.Droid
{
    /// <summary>
    /// Because screen size and orientation are listed as handled changes, rotating the device does
    /// not recreate the activity. MainLauncher is false, so the app must be launched by some other
    /// activity.
    /// </summary>
    [Activity(Label = "Bratero Edata", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = false, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        public static readonly string[] CameraPermissions =
        {
            Android.Manifest.Permission.Camera
        };

        /// <summary>
        /// A request code to pair with CameraPermissions. OnRequestPermissionsResult below passes
        /// every code on without checking it.
        /// </summary>
        public const int CameraPermissionsCode = 1;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This runs before the plugins and Forms are initialized, so they start on a thread
            // already set to en-US.
            SetLocale();

            global::Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            AppDynamics.Droid.Agent.Init(this, savedInstanceState);
            AutoSync.AutoSync.SetContainer(this);

            if (App.EnableDisableSyncNotifications)
            {
                CreateNotificationChannel();
            }
            // DroidApp is built only after Forms.Init, because LoadApplication needs Forms to be
            // initialized.
            DroidApp droidApp = new DroidApp(this);
            RestrictOrientationToLandscape();
            LoadApplication(droidApp);
            App.SetRootViewController(this);
        }

        private void CreateNotificationChannel()
        {

            // Notification channels exist only from API 26, so older devices return without
            // creating one.
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 26)
            {
                return;
            }

            // Notifications posted with channel ID "1000" appear here with high importance,
            // vibration, a badge and full content on the lock screen.
            var channel = new NotificationChannel("1000", "FCM Notifications", NotificationImportance.High)
            {
                Description = "Firebase Cloud Messages appear in this channel"
            };
            channel.EnableVibration(true);
            channel.LockscreenVisibility = NotificationVisibility.Public;
            channel.SetShowBadge(true);
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

        private void RestrictOrientationToLandscape()
        {
            // A page whose title starts with "MW" locks the screen to landscape, and any other
            // non-empty title releases it. For example, "MW Capture" gives Landscape and
            // "Settings" gives Unspecified, while a null sender or an empty title leaves the
            // current orientation unchanged.
            MessagingCenter.Subscribe<ContentPage>(this, "OnPageAppearing", (sender) =>
            {
                if (sender != null && !string.IsNullOrEmpty(sender.Title))
                {
                    if (sender.Title.StartsWith("MW"))
                    {
                        RequestedOrientation = ScreenOrientation.Landscape;
                    }
                    else
                    {
                        RequestedOrientation = ScreenOrientation.Unspecified;
                    }
                }
            });
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // Essentials and the Permissions plugin each receive every result and complete only
            // the requests they started.
            global::Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Passes the result back to MSAL so that an interactive sign-in that returned through
            // an activity can complete.
            AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
        }

        private void SetLocale()
        {
            var ci = new CultureInfo("en-US");
            // Only CurrentCulture changes, so number and date formatting on this thread follow
            // en-US while CurrentUICulture is left alone.
            Thread.CurrentThread.CurrentCulture = ci;
        }
    }

}
