/*
 * Hides the soft keyboard and clears focus in the current activity. It returns without doing
 * anything when the input method service is unavailable or the Forms context is not an Activity.
 * The window token passed on is null when no view has focus.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Xamarin.Forms;

namespace ControllerApp.Droid.Dependencies
{
    public class KeyboardInteractions : IKeyboardInteractions
    {
        public void HideKeyboard()
        {
            var context = Forms.Context;
            if (!(context.GetSystemService(Context.InputMethodService) is InputMethodManager inputMethodManager))
            {
                return;
            }

            if (!(context is Activity activity))
            {
                return;
            }

            var token = activity.CurrentFocus?.WindowToken;
            inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);
            activity.Window.DecorView.ClearFocus();
        }
    }
}
