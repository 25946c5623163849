/*
 * Hosts the app as its launcher activity. On creation it sets the thread culture, starts Agent,
 * registers the Android implementations behind the shared dependency interfaces, optionally
 * creates a notification channel, and subscribes to page messages that control orientation and the
 * back action. It then hands itself to MauiProgram. Permission and activity results are forwarded
 * to the libraries waiting on them, and each touch-down first dismisses the keyboard from a
 * focused text field.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android;
using Android.Content.PM;
using AppDynamics.Droid;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Droid;
using Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.AutoSync;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Plugin.Permissions;
using Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies;

namespace Bratero.Industrial.Mobile.Edata.Edata.Droid
{
    /// <summary>
    /// ConfigurationChanges stops Android from recreating the activity on rotation, size, density
    /// or UI-mode changes. The intent filter lets links using the DataScheme scheme open this
    /// activity.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Android.Content.Intent.ActionView,
        Android.Content.Intent.CategoryDefault,
        Android.Content.Intent.CategoryBrowsable },
        DataScheme = "nalcoedata")]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetLocale();
            Agent.Init(this, savedInstanceState);
            // These registrations must run before any page resolves one of these interfaces
            // through DependencyService.
            Microsoft.Maui.Controls.DependencyService.Register<IAutoSync, AutoSync>();
            Microsoft.Maui.Controls.DependencyService.Register<global::AppCoreLibrary.Dependencies.IAppCookieManager, Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Platforms.Android.Dependencies.AppCookieManager>();
            Microsoft.Maui.Controls.DependencyService.Register<IFileStore, FileStore>();
            Microsoft.Maui.Controls.DependencyService.Register<IImageCrop, ImageCrop>();
            Microsoft.Maui.Controls.DependencyService.Register<IGetPoints, GetPoints>();
            Microsoft.Maui.Controls.DependencyService.Register<IImageRejectionCriteria, ImageRejectionCriteria>();
            Microsoft.Maui.Controls.DependencyService.Register<AppCoreLibrary.Dependencies.IPackageInformation, AppCoreLibrary.Dependencies.PackageInformation>();
            Microsoft.Maui.Controls.DependencyService.Register<IKeyboardInteractions, Bratero.IndustrialApps.Edata.Edata.Platforms.Droid.Dependencies.KeyboardInteractions>();
            if (App.EnableDisableSyncNotifications)
            {
                CreateNotificationChannel();
            }
            // Both calls only subscribe to MessagingCenter messages. Their effects come later,
            // when a page sends OnPageAppearing or OnBackClicked.
            RestrictOrientationToLandscape();
            MinimizeApp();
            MauiProgram.SetRootViewController(this);
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // The result goes to both MAUI's permission handling and Plugin.Permissions, so a
            // request made through either library can complete.
            Microsoft.Maui.ApplicationModel.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        private void SetLocale()
        {
            // Only CurrentCulture of the calling thread changes, so formatting on this thread uses
            // en-US while CurrentUICulture and other threads keep their settings.
            var culture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                // Notification channels are new in API 26 (and not a part of the
                // support library). There is no need to create a notification
                // channel on older versions of Android.
                return;
            }
            // Notifications must be posted with the same channel id to land here. High importance
            // allows heads-up alerts, and Public visibility shows full content on the lock screen.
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

        private void MinimizeApp()
        {
            MessagingCenter.Subscribe<ContentPage>(this, "OnBackClicked", (sender) =>
            {
                // MoveTaskToBack(true) sends the whole task to the background instead of finishing
                // the activity, so the app is minimised and keeps its state.
                MoveTaskToBack(true);
            });
        }

        private void RestrictOrientationToLandscape()
        {
            MessagingCenter.Subscribe<ContentPage>(this, "OnPageAppearing", (sender) =>
            {
                var page = sender as ContentPage;
                // A page with a null or empty Title leaves the orientation unchanged. For example,
                // "MW Readings" forces landscape, while "Home" releases the lock.
                if (page != null && !string.IsNullOrEmpty(page.Title))
                {
                    if (page.Title.StartsWith("MW"))
                    {
                        this.RequestedOrientation = ScreenOrientation.Landscape;
                    }
                    else
                    {
                        this.RequestedOrientation = ScreenOrientation.Unspecified;
                    }
                }
            });
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Hands the returned intent to MSAL so an interactive sign-in started from this
            // activity can finish.
            Microsoft.Identity.Client.AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The event is still passed to base afterwards, so the touched view receives it and a
            // tapped text field can take focus again.
            if (ev.Action == MotionEventActions.Down)
            {
                Android.Views.View v = CurrentFocus;
                if (v is EditText)
                {
                    v.ClearFocus();
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(v.WindowToken, 0);
                }
            }
            return base.DispatchTouchEvent(ev);
        }
    }
}
