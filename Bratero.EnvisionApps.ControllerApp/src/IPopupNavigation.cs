using Bratero.EnvisionApps.ControllerApp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Popup navigation
    /// </summary>
    public interface IPopupNavigation
    {
        /// <summary>
        /// Invokes when new popup page is adding
        /// </summary>
        event EventHandler<PopupNavigationEventArgs> Pushing;

        /// <summary>
        /// Invokes after added new popup page
        /// </summary>
        event EventHandler<PopupNavigationEventArgs> Pushed;

        /// <summary>
        /// Invokes when popup page is removing
        /// </summary>
        event EventHandler<PopupNavigationEventArgs> Popping;

        /// <summary>
        /// Invokes after popup page is removed
        /// </summary>
        event EventHandler<PopupNavigationEventArgs> Popped;

        /// <summary>
        /// Contains all created popup pages
        /// </summary>
        IReadOnlyList<PopupPage> PopupStack { get; }

        /// <summary>
        /// Async add popup page
        /// </summary>
        /// <param name="page">New popup page</param>
        /// <param name="animate">Add animation</param>
        Task PushAsync(PopupPage page, bool animate = true);

        /// <summary>
        /// Async remove last popup page from popup stack
        /// </summary>
        /// <param name="animate">Remove animation</param>
        Task PopAsync(bool animate = true);

        /// <summary>
        /// Async remove all popup pages from popup stack
        /// </summary>
        /// <param name="animate">Remove animation</param>
        Task PopAllAsync(bool animate = true);

        /// <summary>
        /// Async remove popup page from popup stack
        /// </summary>
        /// <param name="page">Popup page which will removing</param>
        /// <param name="animate">Remove animation</param>
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}
