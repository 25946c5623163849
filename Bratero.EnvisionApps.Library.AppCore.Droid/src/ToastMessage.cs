/*
 * Shows a long-duration Android toast, posting to the main thread so it can be called from any
 * thread.
 */
using Android.App;
using Android.Widget;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class ToastMessage : IToast
    {
        public void ShowToastMessage(string message)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                {
                    Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
                });
        }
    }
}
