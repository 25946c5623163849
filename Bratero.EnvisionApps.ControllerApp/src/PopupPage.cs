using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// A page shown above the current page by <see cref="PopupNavigation"/> (the in-house port of
    /// Rg.Plugins.Popup's PopupPage).
    /// </summary>
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// Set while the page is being taken off the popup stack; awaited before it is removed.
        /// </summary>
        public Task DisappearingTransactionTask { get; set; }

        /// <summary>
        /// Hands a hardware back press to the page; true when the page handled it.
        /// </summary>
        public bool SendBackButtonPressed()
        {
            return OnBackButtonPressed();
        }
    }

    /// <summary>
    /// The page a popup navigation event is about.
    /// </summary>
    public class PopupNavigationEventArgs : EventArgs
    {
        public PopupNavigationEventArgs(PopupPage page, bool isAnimated)
        {
            Page = page;
            IsAnimated = isAnimated;
        }

        public PopupPage Page { get; }

        public bool IsAnimated { get; }
    }
}
