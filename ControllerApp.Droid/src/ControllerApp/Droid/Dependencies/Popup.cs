/*
 * Static holder for the Android context used by popups, plus back-button routing for the popup
 * stack. Init stores the context, sets IsInitialized and then raises OnInitialized with a null
 * sender, so handlers of that event can already read Context.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Bratero.EnvisionApps.ControllerApp;

namespace ControllerApp.Droid.Dependencies
{
    public static class Popup
    {
        internal static event EventHandler OnInitialized;

        internal static bool IsInitialized { get; private set; }

        internal static Context Context { get; private set; }

        public static void Init(Context context, Bundle bundle)
        {
            Context = context;
            IsInitialized = true;
            OnInitialized?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// With popups open, the topmost popup gets the back press. If it is not already
        /// disappearing and does not handle the press, it is popped with animation on the main
        /// thread. The call returns true whenever a popup is open; otherwise backPressedHandler
        /// runs and the call returns false.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler)
        {
            var popupNavigationInstance = PopupNavigation.Instance;
            if (popupNavigationInstance.PopupStack.Count > 0)
            {
                var page = popupNavigationInstance.PopupStack.Last();
                if (page.DisappearingTransactionTask == null && !page.SendBackButtonPressed())
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                        await popupNavigationInstance.PopAsync(true).ConfigureAwait(false));
                }

                return true;
            }

            backPressedHandler?.Invoke();

            return false;
        }
    }
}
