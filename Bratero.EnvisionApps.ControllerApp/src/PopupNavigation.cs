/*
 * Keeps its own list of popups in push order beside the main page's modal stack. PushAsync adds a
 * page and shows it modally; PopAsync, PopAllAsync and RemovePageAsync take pages off both. Each
 * change raises a before event and an after event. When Application.Current or its MainPage is
 * null, the list still changes but nothing is shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// The popup stack (the in-house port of Rg.Plugins.Popup's PopupNavigation): popups are shown
    /// as modal pages of the application's main page.
    /// </summary>
    public class PopupNavigation : IPopupNavigation
    {
        /// <summary>
        /// Lazy builds the single instance on the first read of Instance; the default Lazy mode
        /// makes that creation thread-safe.
        /// </summary>
        static readonly Lazy<IPopupNavigation> instance = new Lazy<IPopupNavigation>(() => new PopupNavigation());

        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public static IPopupNavigation Instance => instance.Value;

        public event EventHandler<PopupNavigationEventArgs> Pushing;

        public event EventHandler<PopupNavigationEventArgs> Pushed;

        public event EventHandler<PopupNavigationEventArgs> Popping;

        public event EventHandler<PopupNavigationEventArgs> Popped;

        public IReadOnlyList<PopupPage> PopupStack => popupStack.AsReadOnly();

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            // The same page object cannot be on the list twice; it must be removed first.
            if (popupStack.Contains(page))
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            Pushing?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            // The page joins the list before the modal push is awaited, so during the animation it
            // already counts as shown.
            popupStack.Add(page);
            var navigation = Application.Current?.MainPage?.Navigation;
            if (navigation != null)
                await navigation.PushModalAsync(page, animate);
            Pushed?.Invoke(this, new PopupNavigationEventArgs(page, animate));
        }

        public Task PopAsync(bool animate = true)
        {
            if (!popupStack.Any())
                throw new IndexOutOfRangeException("No Page in PopupStack");
            // The most recently pushed page is popped first.
            return RemovePageAsync(popupStack.Last(), animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            if (!popupStack.Any())
                throw new IndexOutOfRangeException("No Page in PopupStack");
            // Iterates over a snapshot, because RemovePageAsync removes from popupStack while the
            // loop runs.
            foreach (var page in popupStack.ToList())
                await RemovePageAsync(page, animate);
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (!popupStack.Contains(page))
                throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            if (page.DisappearingTransactionTask != null)
                await page.DisappearingTransactionTask;
            Popping?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            var navigation = Application.Current?.MainPage?.Navigation;
            if (navigation != null && navigation.ModalStack.Contains(page))
            {
                // The top modal page is popped with the animation setting. A page lower down is
                // removed without one.
                if (navigation.ModalStack.LastOrDefault() == page)
                    await navigation.PopModalAsync(animate);
                else
                    navigation.RemovePage(page);
            }
            // The page leaves the list even when it was not on the modal stack.
            popupStack.Remove(page);
            Popped?.Invoke(this, new PopupNavigationEventArgs(page, animate));
        }
    }
}
