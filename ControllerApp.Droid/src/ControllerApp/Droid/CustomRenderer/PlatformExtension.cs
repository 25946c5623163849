/*
 * Returns the renderer already attached to a visual element. If there is none, it creates one with
 * the context held by Dependencies.Popup and attaches it, so repeated calls for the same element
 * reuse one renderer.
 */
using Android.Content;
using Bratero.EnvisionApps.ControllerApp;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ControllerApp.Droid.CustomRenderer
{
    static class PlatformExtension
    {
        public static IVisualElementRenderer GetOrCreateRenderer(this VisualElement bindable)
        {
            var renderer = Platform.GetRenderer(bindable);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(bindable, Dependencies.Popup.Context);
                Platform.SetRenderer(bindable, renderer);
            }

            return renderer;
        }
    }
}
