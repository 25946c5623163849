// Stand-in for Prism.Navigation.PageNavigationService, PageNavigationRegistry, UriParsingHelper and
// PageUtilities (Prism.Forms): builds registered pages from a path, pushes them (wrapping NavigationPage
// segments), replaces MainPage for absolute paths, and tells pages and their view models about it; when the system
// back pops a page (not GoBackAsync), that page is told it was navigated from and destroyed, and the page shown again
// is told it was navigated to (NavigationPageSystemGoBackBehavior).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    /// <summary>Page names registered with RegisterForNavigation and the page types they build.</summary>
    public static class PageNavigationRegistry
    {
        private static readonly Dictionary<string, Type> sPages = new Dictionary<string, Type>();

        public static void Register(string name, Type pageType)
        {
            lock (sPages) sPages[name] = pageType;
        }

        public static Type GetPageType(string name)
        {
            lock (sPages) return sPages.TryGetValue(name, out var type) ? type : null;
        }
    }

    public static class UriParsingHelper
    {
        /// <summary>"/A/B" becomes an absolute URI (it replaces the whole app), "A/B" a relative one.</summary>
        public static Uri Parse(string uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            return uri.StartsWith("/", StringComparison.Ordinal)
                ? new Uri("http://localhost" + uri, UriKind.Absolute)
                : new Uri(uri, UriKind.Relative);
        }

        public static Queue<string> GetUriSegments(Uri uri)
        {
            string path = uri.IsAbsoluteUri ? uri.PathAndQuery : uri.OriginalString;
            return new Queue<string>(path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static string GetSegmentName(string segment)
        {
            int query = segment.IndexOf('?');
            return query < 0 ? segment : segment.Substring(0, query);
        }

        /// <summary>The segment's own query values followed by the caller's parameters, in a new list.</summary>
        public static INavigationParameters GetSegmentParameters(string segment, INavigationParameters parameters)
        {
            int query = segment?.IndexOf('?') ?? -1;
            var result = new NavigationParameters(query > 0 ? segment.Substring(query) : string.Empty);
            if (parameters != null)
            {
                foreach (var pair in parameters) result.Add(pair.Key, pair.Value);
            }
            return result;
        }
    }

    public static class PageUtilities
    {
        /// <summary>Runs the action on the view and on its BindingContext, where either implements T.</summary>
        public static void InvokeViewAndViewModelAction<T>(object view, Action<T> action) where T : class
        {
            if (view is T viewAsT) action(viewAsT);
            if (view is BindableObject element && element.BindingContext is T viewModelAsT && !ReferenceEquals(viewModelAsT, view))
                action(viewModelAsT);
        }

        public static void OnNavigatingTo(object page, INavigationParameters parameters)
            => InvokeViewAndViewModelAction<INavigatingAware>(page, v => v.OnNavigatingTo(parameters));

        public static void OnNavigatedTo(object page, INavigationParameters parameters)
            => InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedTo(parameters));

        public static void OnNavigatedFrom(object page, INavigationParameters parameters)
            => InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedFrom(parameters));

        /// <summary>Destroys the page (a NavigationPage's stack top-down first) and its view model.</summary>
        public static void DestroyPage(Page page)
        {
            if (page == null) return;
            // Only a NavigationPage's stack is destroyed before the page itself. Prism's
            // DestroyPage also destroys the children of tabbed, carousel and master-detail pages.
            if (page is NavigationPage navigationPage)
            {
                foreach (var child in navigationPage.Navigation.NavigationStack.Reverse().ToList()) DestroyPage(child);
            }
            InvokeViewAndViewModelAction<IDestructible>(page, v => v.Destroy());
            page.BindingContext = null;
        }
    }

    public class PageNavigationService : INavigationService
    {
        private readonly IContainerProvider mContainer;

        /// <summary>Set while GoBackAsync pops, so that the NavigationPage's Popped is not taken for the system back.</summary>
        private static int sGoingBack;

        public PageNavigationService(IContainerProvider container)
        {
            mContainer = container;
        }

        /// <summary>The page this service navigates from; null for the application's own service.</summary>
        public Page Page { get; set; }

        private Page GetCurrentPage() => Page ?? Application.Current?.MainPage;

        public Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, null);

        /// <summary>
        /// Unlike Prism, the page navigated from is not asked through IConfirmNavigation or
        /// IConfirmNavigationAsync before the pages change. In Prism, a false answer stops the
        /// navigation with an unsuccessful result.
        /// </summary>
        public async Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters)
        {
            try
            {
                var uri = UriParsingHelper.Parse(name);
                var segments = UriParsingHelper.GetUriSegments(uri);
                await ProcessNavigation(uri.IsAbsoluteUri ? null : GetCurrentPage(), segments, parameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        /// <summary>
        /// Unlike Prism, this stub pops without first asking the current page and its view model
        /// through IConfirmNavigation or IConfirmNavigationAsync. In Prism, a false answer returns
        /// an unsuccessful result and leaves the stack as it is.
        /// </summary>
        public async Task<INavigationResult> GoBackAsync()
        {
            try
            {
                var page = GetCurrentPage();
                var parameters = new NavigationParameters();
                var stack = page.Navigation.NavigationStack;
                bool modal = !(stack.Count > 1 && stack.Contains(page)) && page.Navigation.ModalStack.Count > 0;
                Page previousPage = modal ? GetPageBelowModal(page) : (stack.Count > 1 ? stack[stack.Count - 2] : null);
                if (previousPage == null && !modal) return new NavigationResult { Success = false };

                PageUtilities.OnNavigatingTo(previousPage, parameters);
                Page poppedPage;
                System.Threading.Interlocked.Increment(ref sGoingBack);
                try
                {
                    poppedPage = modal ? await page.Navigation.PopModalAsync() : await page.Navigation.PopAsync();
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref sGoingBack);
                }
                if (poppedPage == null) return new NavigationResult { Success = false };
                PageUtilities.OnNavigatedFrom(poppedPage, parameters);
                PageUtilities.OnNavigatedTo(previousPage, parameters);
                PageUtilities.DestroyPage(poppedPage);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        public async Task<INavigationResult> GoBackToRootAsync()
        {
            try
            {
                var page = GetCurrentPage();
                var parameters = new NavigationParameters();
                var pagesToDestroy = page.Navigation.NavigationStack.Reverse().ToList();
                if (pagesToDestroy.Count < 2) return new NavigationResult { Success = false };
                var root = pagesToDestroy.Last();
                pagesToDestroy.Remove(root);

                PageUtilities.OnNavigatingTo(root, parameters);
                await page.Navigation.PopToRootAsync();
                foreach (var destroyPage in pagesToDestroy)
                {
                    PageUtilities.OnNavigatedFrom(destroyPage, parameters);
                    PageUtilities.DestroyPage(destroyPage);
                }
                PageUtilities.OnNavigatedTo(root, parameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Success = false, Exception = ex };
            }
        }

        private static Page GetPageBelowModal(Page page)
        {
            var modalStack = page.Navigation.ModalStack;
            int index = modalStack.ToList().IndexOf(page);
            Page below = index > 0 ? modalStack[index - 1] : Application.Current?.MainPage;
            return below is NavigationPage navigationPage ? navigationPage.CurrentPage : below;
        }

        private async Task ProcessNavigation(Page currentPage, Queue<string> segments, INavigationParameters parameters)
        {
            if (segments.Count == 0) return;
            string nextSegment = segments.Dequeue();
            // This stub tells apart only three cases: no page, a NavigationPage, and any other
            // page. Prism also has its own handling when the current page is a TabbedPage,
            // CarouselPage or MasterDetailPage.
            if (currentPage == null)
                await ProcessNavigationForRootPage(nextSegment, segments, parameters);
            else if (currentPage is NavigationPage navigationPage)
                await ProcessNavigationForNavigationPage(navigationPage, nextSegment, segments, parameters);
            else
                await ProcessNavigationForContentPage(currentPage, nextSegment, segments, parameters);
        }

        /// <summary>An absolute path: the new page (with its children) becomes MainPage and the old pages are destroyed.</summary>
        private async Task ProcessNavigationForRootPage(string nextSegment, Queue<string> segments, INavigationParameters parameters)
        {
            var nextPage = CreatePageFromSegment(nextSegment);
            await ProcessNavigation(nextPage, segments, parameters);
            var application = Application.Current;
            var oldPage = application.MainPage;
            var oldModalPages = oldPage?.Navigation.ModalStack.ToList() ?? new List<Page>();
            await DoNavigateAction(oldPage, nextSegment, nextPage, parameters, null, () =>
            {
                application.MainPage = nextPage;
                foreach (var modalPage in oldModalPages) PageUtilities.DestroyPage(modalPage);
                if (oldPage != null) PageUtilities.DestroyPage(oldPage);
            });
        }

        /// <summary>Pushes the next page from a page: inside its NavigationPage, or as a modal page without one.</summary>
        private async Task ProcessNavigationForContentPage(Page currentPage, string nextSegment, Queue<string> segments, INavigationParameters parameters)
        {
            var nextPage = CreatePageFromSegment(nextSegment);
            await ProcessNavigation(nextPage, segments, parameters);
            bool modal = !(currentPage.Parent is NavigationPage);
            await DoNavigateAction(currentPage, nextSegment, nextPage, parameters, async () =>
            {
                if (modal) await currentPage.Navigation.PushModalAsync(nextPage);
                else await currentPage.Navigation.PushAsync(nextPage);
            });
        }

        /// <summary>
        /// A segment after a NavigationPage becomes its root: pushed into an empty one; the same page type as the
        /// current root is reused (popping to it); another type replaces the whole stack.
        /// </summary>
        private async Task ProcessNavigationForNavigationPage(NavigationPage currentPage, string nextSegment, Queue<string> segments, INavigationParameters parameters)
        {
            var stack = currentPage.Navigation.NavigationStack.ToList();
            if (stack.Count == 0)
            {
                var newRoot = CreatePageFromSegment(nextSegment);
                await ProcessNavigation(newRoot, segments, parameters);
                await DoNavigateAction(currentPage, nextSegment, newRoot, parameters, () => currentPage.PushAsync(newRoot, false));
                return;
            }

            var currentRoot = stack[0];
            var nextPageType = PageNavigationRegistry.GetPageType(UriParsingHelper.GetSegmentName(nextSegment));
            if (currentRoot.GetType() == nextPageType)
            {
                var popped = stack.Skip(1).Reverse().ToList();
                if (popped.Count > 0) await currentPage.PopToRootAsync(false);
                foreach (var page in popped) PageUtilities.DestroyPage(page);
                await ProcessNavigation(currentRoot, segments, parameters);
                await DoNavigateAction(currentRoot, nextSegment, currentRoot, parameters);
                return;
            }

            var replacement = CreatePageFromSegment(nextSegment);
            await ProcessNavigation(replacement, segments, parameters);
            await DoNavigateAction(stack[stack.Count - 1], nextSegment, replacement, parameters, async () =>
            {
                await currentPage.PushAsync(replacement, false);
                foreach (var old in stack)
                {
                    currentPage.Navigation.RemovePage(old);
                    PageUtilities.DestroyPage(old);
                }
            });
        }

        private static async Task DoNavigateAction(Page fromPage, string toSegment, Page toPage, INavigationParameters parameters,
            Func<Task> navigationAction = null, Action onNavigationActionCompleted = null)
        {
            var segmentParameters = UriParsingHelper.GetSegmentParameters(toSegment, parameters);
            PageUtilities.OnNavigatingTo(toPage, segmentParameters);
            if (navigationAction != null) await navigationAction();
            if (fromPage != null && !ReferenceEquals(fromPage, toPage)) PageUtilities.OnNavigatedFrom(fromPage, segmentParameters);
            onNavigationActionCompleted?.Invoke();
            PageUtilities.OnNavigatedTo(toPage, segmentParameters);
        }

        private static void OnSystemGoBack(object sender, NavigationEventArgs e)
        {
            if (sGoingBack > 0) return;
            var parameters = new NavigationParameters();
            PageUtilities.OnNavigatedFrom(e.Page, parameters);
            PageUtilities.OnNavigatedTo(((NavigationPage)sender).CurrentPage, parameters);
            PageUtilities.DestroyPage(e.Page);
        }

        /// <summary>Builds the registered page; a page that did not set AutowireViewModel gets its view model wired.</summary>
        private Page CreatePageFromSegment(string segment)
        {
            string name = UriParsingHelper.GetSegmentName(segment);
            var pageType = PageNavigationRegistry.GetPageType(name)
                ?? throw new InvalidOperationException($"No page is registered for navigation under the name '{name}'.");
            var page = (Page)mContainer.Resolve(typeof(object), name);
            if (ViewModelLocator.GetAutowireViewModel(page) == null) ViewModelLocator.SetAutowireViewModel(page, true);
            // This stub attaches only the system-back handler, and only to NavigationPages. Prism
            // applies its set of page behaviours to each page it creates.
            if (page is NavigationPage navigationPage) navigationPage.Popped += OnSystemGoBack;
            return page;
        }
    }
}
