/*
 * The Android activity that hosts the Forms app. OnCreate initializes Forms and the plugins,
 * subscribes to orientation and missing-user messages, and loads the app. It then copies launch
 * extras into static App fields: either a push-notification payload or URL-scheme query values
 * parsed by ParseUrlSchemeQuery. OnNewIntent does the same for intents delivered to the running
 * activity, and also collects the notification title and body into navigation parameters.
 * Permission and activity results are forwarded to the plugins and the sign-in library. Creation
 * ends by making a notification channel, or by throwing when Google Play Services is unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android;
using Android.App;
using Android.Runtime;
using Android.OS;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Views;
using Xamarin.Forms;

using Bratero.EnvisionApps.Library.AppCore;
using Microsoft.Identity.Client;
using Plugin.InputKit.Platforms.Droid;
using Plugin.Permissions;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Util;
using Plugin.CurrentActivity;
using ConfigChanges = Android.Content.PM.ConfigChanges;

using Prism;
using Prism.Ioc;
using ControllerApp.Droid;
using Prism.Common;
using Xamarin.Forms.Internals;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using ControllerApp.Droid.Dependencies;
using Prism.Navigation;
using Android.Gms.Common;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies;
using static Xamarin.Essentials.Permissions;
using Java.Util;
using Newtonsoft.Json;
using AppDynamics.Droid;

namespace ControllerApp.Droid
{
    /// <summary>
    /// Orientation, screen size and UI mode changes are handled in place instead of recreating the
    /// activity, so the orientation switches below do not rerun OnCreate. MainLauncher is false, so
    /// this is not the launcher entry point.
    /// </summary>
    [Activity(Label = "ControllerApp Trunk", Icon = "@mipmap/ic_launcher", Theme = "@style/MainTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.UiMode, MainLauncher = false)]
    public class MainActivity : FormsAppCompatActivity
    {
        const bool IS_APP_CLOSED = true;
        /// <summary>
        /// Created in OnCreate and handed to App.mNavigationParameters as the same instance;
        /// OnNewIntent later replaces App's reference without updating this field.
        /// </summary>
        NavigationParameters parameters;
        protected override void OnCreate(Bundle bundle)
        {
            // These static layout ids are read by FormsAppCompatActivity when it builds its tab
            // bar and toolbar, so they are assigned before base.OnCreate.
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // Forms and every plugin are initialized before LoadApplication below, so the app's
            // pages can use them as soon as they are created.
            Forms.Init(this, bundle);

            Xamarin.Essentials.Platform.Init(this, bundle);
            Config.Init(this, bundle);

            Popup.Init(this, bundle);

            Agent.Init(this, bundle);

            // The graph page asks for landscape or portrait by message; because orientation
            // changes are declared as handled, setting RequestedOrientation rotates the screen
            // without recreating this activity.
            MessagingCenter.Subscribe<AlarmDetailsGraphPage>(this, "allowLandScapeMode", (sender) =>
            {
                RequestedOrientation = ScreenOrientation.Landscape;
            }); MessagingCenter.Subscribe<AlarmDetailsGraphPage>(this, "allowPortraitMode", (sender) =>
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            });
            // Lets plugins that need the current activity find it.
            CrossCurrentActivity.Current.Init(this, bundle);
            DroidApp droidApp = new DroidApp(this, new AuthenticatorLoginProvider());
            LoadApplication(droidApp);
            GlobalSettings.RootViewController = this;
            
            // The lambda resolves Forms.Context at each dialog call and casts it to Activity.
            UserDialogs.Init(() => (Activity)Forms.Context);

            // App's fields are static and outlive an activity instance, so they are reset here
            // before the extras decide their values.
            Bundle extras = Intent.Extras;
            App.IsEnabledUrlScheme = false;
            App.IsPushNotificationEnabled = false;
            App.PayloadString = string.Empty;

            //Initializing the MNavigationParameter.
            parameters = new NavigationParameters();
            App.mNavigationParameters = parameters;

            if (extras != null)
            {
                var keyset = extras.KeySet();
                // A NotificationId extra takes precedence; when it is present, UrlSchemeData is
                // not examined.
                if (keyset.Contains("NotificationId"))
                {
                    var payload = extras.Get("NotificationId")?.ToString();
                    if (!string.IsNullOrEmpty(payload))
                    {
                        App.PayloadString = payload;
                        App.IsPushNotificationEnabled = true;
                    }
                }
                else if (keyset.Contains("UrlSchemeData"))
                {
                    App.IsEnabledUrlScheme = true;
                    App.UrlSchemaParameters = new Dictionary<string, string>();
                    List<string> urlScheme = new List<string>() { "ControllerId", "ControllerTechId", "FacilityId" };
                    foreach (var s in keyset)
                    {
                        var rawContent = extras.Get(s)?.ToString();
                        if (rawContent == null)
                        {
                            continue;
                        }
                        var decodedContent = rawContent.Substring(rawContent.IndexOf("?") + 1).Replace("://","");
                        var queryPairs = ParseUrlSchemeQuery(decodedContent);
                        foreach (var item in urlScheme)
                        {
                            if (decodedContent.Contains(item))
                            {
                                // The Contains test only gates this lookup; the parsed key must
                                // match exactly. Empty values are skipped, and indexer assignment
                                // lets a later extra replace an earlier one for the same key.
                                var value = queryPairs.TryGetValue(item, out var found) ? found : null;

                                if (!string.IsNullOrEmpty(value))
                                {
                                    App.UrlSchemaParameters[item] = value;
                                }
                            }
                        }
                    }
                }
            }
            // The message carries the email address as its sender. Dialog work is posted to the UI
            // thread because the message may arrive on another thread.
            MessagingCenter.Subscribe<string>(this, "NoUserExists", (emailAddress) =>
            {
                RunOnUiThread(async () =>
                {
                    var message = "We could not find your email address{0} in portal.example, so we are unable to proceed. Please contact your sales representative.";
                    if (!string.IsNullOrEmpty(emailAddress))
                    {
                        message = string.Format(message, " (" + emailAddress + ")");
                    }
                    else
                    {
                        message = string.Format(message, "");
                    }
                    // With showOKOnly set there is only the Ok button and the dialog cannot be
                    // dismissed otherwise, so the task completes true only when Ok is pressed; the
                    // process is then ended.
                    if (await AlertAsync(this, ApplicationInfo.LoadLabel(PackageManager), message, "Ok", string.Empty, true) == true)
                    {
                        CloseAppForcibly();
                    }
                });
            });

            // This check runs after the app is already loaded; without Play Services, the
            // exception propagates out of OnCreate.
            if (IsPlayServiceAvailable())
            {
                CreateNotificationChannel();
            }
            else
            {
                throw new Exception("This device does not have Google Play Services and cannot receive push notifications.");
            }

        }
        /// <summary>
        /// Both permission libraries receive every result, since each one waits for the outcome of
        /// its own requests.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions,
            grantResults);
        }
        /// <summary>
        /// Hands activity results to the authentication library so an interactive sign-in that
        /// opened another activity can complete.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
        }
        /// <summary>
        /// Handles an intent delivered to the existing activity instance, such as tapping a
        /// notification while the app runs.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            if (intent != null && intent.Extras != null)
            {
                var extras = intent.Extras;
                var keyset = extras.KeySet();
                if (keyset != null && keyset.Contains("NotificationId"))
                {
                    //Fetching NotificationId from the parameter.
                    var payload = extras.Get("NotificationId")?.ToString();

                    if (!string.IsNullOrEmpty(payload))
                    {
                        App.PayloadString = payload;
                        App.IsPushNotificationEnabled = true;
                    }
                    //Initialized 
                    App.mNavigationParameters = new NavigationParameters();
                    var Title = extras.Get("NotificationTitle")?.ToString();
                    if (!string.IsNullOrEmpty(Title))
                    {
                        App.mNavigationParameters.Add("NotificationTitle", Title);
                    }
                    var Body = extras.Get("NotificationBody")?.ToString();
                    if (!string.IsNullOrEmpty(Body))
                    {
                        App.mNavigationParameters.Add("NotificationBody", Body);
                    }
                }
                else if(keyset != null && keyset.Contains("UrlSchemeData"))
                {
                    App.IsEnabledUrlScheme = true;
                    List<string> urlScheme = new List<string>() { "ControllerId", "ControllerTechId", "FacilityId" };
                    App.UrlSchemaParameters = new Dictionary<string, string>();
                    var data = extras.Get("UrlSchemeData")?.ToString() ?? string.Empty;
                    // Unlike OnCreate, only UrlSchemeData is read and "://" is not stripped; a
                    // repeated key keeps its first value and a pair without "=" is skipped.
                    var decodedContent = data.Substring(data.IndexOf("?") + 1);
                    var queryPairs = ParseUrlSchemeQuery(decodedContent);
                    foreach (var item in urlScheme)
                    {
                        if (decodedContent.Contains(item))
                        {
                            if (queryPairs.TryGetValue(item, out var value))
                            {
                                // The keys come from a distinct list into a fresh dictionary, so
                                // Add cannot collide. Unlike OnCreate, an empty value is stored
                                // here.
                                App.UrlSchemaParameters.Add(item, value);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The key=value pairs of a URL-scheme query: a pair without "=" is skipped and a repeated
        /// key keeps its first value.
        /// </summary>
        private static Dictionary<string, string> ParseUrlSchemeQuery(string decodedContent)
        {
            // Keys and values are trimmed and keys are case-sensitive. A value ends at a second
            // "=": "c=x=y" gives c=x. For example, "a=1&b&a=2" yields only a=1. An empty string
            // yields an empty dictionary.
            return decodedContent
                    .Split('&')
                    .Select(pair => pair.Split('='))
                    .Where(keyValue => keyValue.Length > 1)
                    .GroupBy(keyValue => keyValue[0].Trim())
                    .ToDictionary(group => group.Key, group => group.First()[1].Trim());
        }

        /// <summary>
        /// Wraps a native dialog in a task. The TaskCompletionSource completes when a button is
        /// pressed, and TrySetResult ignores any later callback. Because the dialog is not
        /// cancelable, back or outside taps cannot leave the task pending.
        /// </summary>
        private Task<bool> AlertAsync(Android.Content.Context context, string title, string message, string positiveButton,
            string negativeButton, bool showOKOnly)
        {
            var tcs = new TaskCompletionSource<bool>();
            using (var builder = new AlertDialog.Builder(context))
            {
                builder.SetTitle(title);
                builder.SetMessage(message);
                builder.SetPositiveButton(positiveButton, (sender, args) => tcs.TrySetResult(true));

                if (!showOKOnly)
                {
                    builder.SetNegativeButton(negativeButton, (sender, args) => tcs.TrySetResult(false));
                }
                builder.SetCancelable(false);
                builder.Show();
            }

            return tcs.Task;
        }
        private void CloseAppForcibly()
        {
            // Ends the app's own process at once.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
        #region Firebase Notification
        /// <summary>
        /// Create the Notification Channel and Setting the properties.
        /// </summary>
        void CreateNotificationChannel()
        {
            // Notification channels exist only from Android 8.0 (API 26); on older versions
            // nothing is created. The constant serves as both the channel id and its visible name.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel(AzurePushNotificationConstants.NotificationChannelName, AzurePushNotificationConstants.NotificationChannelName, NotificationImportance.High)
                {
                    Description = string.Empty
                };

                var notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
                notificationManager.CreateNotificationChannel(channel);
            }
        }
        /// <summary>
        /// Check device has Play Service or not
        /// </summary>
        bool IsPlayServiceAvailable()
        {
            // Any result other than Success counts as unavailable, including errors the user could
            // resolve.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if(resultCode != ConnectionResult.Success)
            {
                GoogleApiAvailability.Instance.IsUserResolvableError(resultCode);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion
    }

    /// <summary>
    /// Prism platform initializer; RegisterTypes adds no Android-specific registrations.
    /// </summary>
    public class AndroidInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry container)
        {

        }
    }
}
