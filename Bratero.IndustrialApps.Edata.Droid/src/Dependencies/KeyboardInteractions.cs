/*
 * Hides Android's soft keyboard for shared Xamarin.Forms code, registered with DependencyService
 * as IKeyboardInteractions. It gets the input method manager from Forms.Context and the window
 * token from the current activity given by CrossCurrentActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Bratero.IndustrialApps.Edata.Dependencies;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.Edata.Droid.Dependencies.KeyboardInteractions))]

namespace Bratero.IndustrialApps.Edata.Droid.Dependencies
{
    /// <summary>
    /// Android Service for hiding and opening softkeyboard
    /// </summary>
    public class KeyboardInteractions : IKeyboardInteractions
    {
        /// <summary>
        /// Hides the soft keyboard from the window of the current activity.
        /// </summary>
        public void HideKeyboard()
        {
            var inputMethodManager =
                Forms.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // If the service lookup returns null or is not an InputMethodManager, the call does
            // nothing.
            if (inputMethodManager != null)
            {
                // Nothing happens unless Forms.Context is an Activity.
                if (Forms.Context is Activity activity)
                {
                    Activity act = Forms.Context as Activity;
                    IBinder token =
                        CrossCurrentActivity.Current.Activity.Window.DecorView.WindowToken;

                    // NotAlways leaves the keyboard up if it was opened with the forced flag.
                    inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.NotAlways);
                }
            }
        }
    }
}
