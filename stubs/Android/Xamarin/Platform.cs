// Stand-in for Xamarin.Forms.Platform.Android's Platform and FormsAppCompatActivity: the activity loads
// the app (Application.Current, the app's lifecycle from the activity's), shows its MainPage and the modal
// pages pushed over it (this platform is the app's modal navigation), sends Appearing/Disappearing as
// pages come and go, creates the registered renderer of each page (and of the views in it) when the page
// shows, lays it out on the screen and detaches it when the page leaves; alerts, action sheets and
// prompts print through Plugins.DialogConsole and take their answers from its queue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public partial class Platform : INavigation
    {
        private static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        private readonly Activity mActivity;
        private readonly Application mApplication;
        private readonly List<Page> mModals = new List<Page>();
        private readonly HashSet<Page> mWatched = new HashSet<Page>();
        private readonly Dictionary<VisualElement, IVisualElementRenderer> mRenderers = new Dictionary<VisualElement, IVisualElementRenderer>();
        private List<Page> mShown = new List<Page>();

        internal Platform(Activity activity, Application application)
        {
            mActivity = activity;
            mApplication = application;
            application.NavigationProxy.Inner = this;
            application.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) Refresh(); };
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => ShowAlert(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => ShowActionSheet(args));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => ShowPrompt(args));
            // A busy signal only prints the page title, and turning busy off does nothing here;
            // Xamarin.Forms on Android shows a progress indicator instead.
            MessagingCenter.Subscribe<Page, bool>(this, Page.BusySetSignalName, (page, busy) => { if (busy) Plugins.DialogConsole.Print("busy", page.Title); });
        }

        /// <summary>The platform of the running app (the one the host walks).</summary>
        public static Platform Current { get; private set; }

        internal static Platform Create(Activity activity, Application application) => Current = new Platform(activity, application);

        /// <summary>The page on top: the last modal page, else the app's MainPage.</summary>
        public Page Page => mModals.LastOrDefault() ?? mApplication.MainPage;

        public Application Application => mApplication;

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

        /// <summary>The registered renderer of the element's type (or of its nearest base type), or null.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // With no registered renderer, this stub returns null and the element gets no native
            // view; Xamarin.Forms on Android instead falls back to a DefaultRenderer.
            var type = Registrar.Registered.GetHandlerType(element.GetType());
            if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type)) return null;
            var ctor = type.GetConstructor(new[] { typeof(Context) });
            var renderer = ctor != null ? (IVisualElementRenderer)ctor.Invoke(new object[] { context }) : (IVisualElementRenderer)Activator.CreateInstance(type, true);
            renderer.SetElement(element);
            return renderer;
        }

        [Obsolete("CreateRenderer(VisualElement) is obsolete as of version 2.5. Please use CreateRendererWithContext(VisualElement, Context) instead.")]
        public static IVisualElementRenderer CreateRenderer(VisualElement element) => CreateRendererWithContext(element, Forms.Context);

        // INavigation: the app's modal pages (page-to-page pushes belong to NavigationPage).
        public IReadOnlyList<Page> ModalStack => mModals.ToList();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        /// <summary>
        /// The animated flag is ignored here, as it is in PopModalAsync, so the page shows at once
        /// and the returned task is already complete.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated)
        {
            page.Parent = mApplication;
            mModals.Add(page);
            Refresh();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            if (mModals.Count == 0) throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
            var page = mModals[mModals.Count - 1];
            mModals.RemoveAt(mModals.Count - 1);
            Refresh();
            page.Parent = null;
            return Task.FromResult(page);
        }

        public Task PushAsync(Page page) => PushAsync(page, true);
        public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");
        public Task PopToRootAsync() => PopToRootAsync(true);
        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync is not supported globally on Android, please use a NavigationPage.");
        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore is not supported globally on Android, please use a NavigationPage.");
        public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage is not supported globally on Android, please use a NavigationPage.");

        /// <summary>The hardware back button: the top page first, then the modal stack. False: the activity goes.</summary>
        internal bool SendBackButtonPressed()
        {
            var top = Page;
            if (top == null) return false;
            if (top.SendBackButtonPressed()) return true;
            if (mModals.Count > 0)
            {
                PopModalAsync();
                return true;
            }
            return false;
        }

        /// <summary>The pages on screen, from the top root to the page the user sees.</summary>
        public IReadOnlyList<Page> VisibleChain()
        {
            var chain = new List<Page>();
            var page = Page;
            while (page != null)
            {
                chain.Add(page);
                page = page switch
                {
                    NavigationPage navigation => navigation.CurrentPage,
                    TabbedPage tabbed => tabbed.CurrentPage,
                    CarouselPage carousel => carousel.CurrentPage,
                    FlyoutPage flyout => flyout.IsPresented ? flyout.Flyout : flyout.Detail,
                    _ => null,
                };
            }
            return chain;
        }

        /// <summary>Every page the app holds (MainPage and modals with their stacks and children).</summary>
        private IEnumerable<Page> LivePages()
        {
            var roots = new List<Page>();
            if (mApplication.MainPage != null) roots.Add(mApplication.MainPage);
            roots.AddRange(mModals);
            var stack = new Stack<Page>(roots);
            while (stack.Count > 0)
            {
                var page = stack.Pop();
                yield return page;
                IEnumerable<Page> children = page switch
                {
                    NavigationPage navigation => navigation.Navigation.NavigationStack,
                    MultiPage<Page> multi => multi.Children,
                    FlyoutPage flyout => new[] { flyout.Flyout, flyout.Detail },
                    _ => Enumerable.Empty<Page>(),
                };
                foreach (var child in children.Where(c => c != null)) stack.Push(child);
            }
        }

        /// <summary>
        /// Brings the screen up to date with the app's pages: pages that left disappear, pages that came
        /// appear, renderers are made for shown pages and taken down for pages the app no longer holds.
        /// </summary>
        internal void Refresh()
        {
            if (!Looper.MainLooper.IsCurrentThread) { Looper.MainLooper.Post(Refresh); return; }
            var live = LivePages().ToList();
            foreach (var page in live)
            {
                Watch(page);
                // A page the platform holds runs its queued alerts and busy signals; its views are on the
                // platform too (each has its renderer on Android), so Forms lays them out.
                page.IsPlatformEnabled = true;
                foreach (var view in Descendants(page)) Enable(view);
            }
            var chain = VisibleChain().ToList();
            var old = mShown;
            mShown = chain;
            foreach (var page in old.AsEnumerable().Reverse().Where(p => !chain.Contains(p))) page.SendDisappearing();
            foreach (var page in chain)
            {
                EnsureRenderer(page);
                if (!old.Contains(page)) page.SendAppearing();
            }
            foreach (var element in mRenderers.Keys.ToList())
            {
                var page = element as Page ?? FindPage(element);
                if (page == null || !live.Contains(page)) RemoveRenderer(element);
            }
            LayOutScreen();
        }

        private static Page FindPage(Element element)
        {
            while (element != null && !(element is Page)) element = element.Parent;
            return element as Page;
        }

        private void Watch(Page page)
        {
            if (!mWatched.Add(page)) return;
            page.PropertyChanged += OnPagePropertyChanged;
            page.DescendantAdded += OnDescendantAdded;
            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (s, e) => Refresh();
                navigation.Popped += (s, e) => Refresh();
                navigation.PoppedToRoot += (s, e) => Refresh();
            }
        }

        private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentPage" || e.PropertyName == nameof(FlyoutPage.Detail) || e.PropertyName == nameof(FlyoutPage.IsPresented)
                || e.PropertyName == nameof(FlyoutPage.Flyout))
                Refresh();
        }

        private void EnsureRenderer(Page page)
        {
            if (!mRenderers.ContainsKey(page)) Attach(page);
            foreach (var view in Descendants(page))
                if (!mRenderers.ContainsKey(view)) Attach(view);
        }

        private static IEnumerable<VisualElement> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is Page) continue;
                if (child is VisualElement visual) yield return visual;
                foreach (var grandchild in Descendants(child)) yield return grandchild;
            }
        }

        private void Attach(VisualElement element)
        {
            var existing = GetRenderer(element);
            var renderer = existing ?? CreateRendererWithContext(element, mActivity);
            if (renderer == null) return;
            SetRenderer(element, renderer);
            mRenderers[element] = renderer;
            var decor = (global::Android.Views.ViewGroup)mActivity.Window.DecorView;
            var view = renderer.View;
            if (view.Parent == null) decor.AddView(view);
            view.DispatchAttached();
            LayOut(element, view);
        }

        private void RemoveRenderer(VisualElement element)
        {
            if (!mRenderers.Remove(element, out var renderer)) return;
            var view = renderer.View;
            if (view.Parent is global::Android.Views.ViewGroup parent) parent.RemoveView(view);
            else view.DispatchDetached();
            renderer.Dispose();
            if (GetRenderer(element) == renderer) SetRenderer(element, null);
        }

        /// <summary>The screen turned: every renderer hears of it and is laid out anew.</summary>
        internal void OnConfigurationChanged(global::Android.Content.Res.Configuration configuration)
        {
            foreach (var renderer in mRenderers.Values.ToList())
            {
                renderer.View.DispatchConfigurationChanged(configuration);
            }
            LayOutScreen();
        }

        private static void ShowAlert(AlertArguments args)
        {
            var buttons = new[] { args.Accept, args.Cancel }.Where(b => !string.IsNullOrEmpty(b));
            Plugins.DialogConsole.Print("alert", (string.IsNullOrEmpty(args.Title) ? string.Empty : args.Title + ": ") + args.Message + " [" + string.Join(" | ", buttons) + "]");
            var answer = DialogAnswers.Next();
            // An empty answer queue counts as a tap on the accept button whenever there is one.
            // Otherwise the trimmed answer must match the accept text, "ok" or "yes", ignoring
            // case, and anything else counts as cancel. The Android platform instead shows a
            // dialog and waits for the user.
            bool accept = args.Accept != null && (answer == null
                || string.Equals(answer.Trim(), args.Accept, StringComparison.OrdinalIgnoreCase)
                || string.Equals(answer.Trim(), "ok", StringComparison.OrdinalIgnoreCase)
                || string.Equals(answer.Trim(), "yes", StringComparison.OrdinalIgnoreCase));
            args.SetResult(accept);
        }

        private static void ShowActionSheet(ActionSheetArguments args)
        {
            var buttons = (args.Buttons ?? Enumerable.Empty<string>()).Where(b => b != null).ToList();
            var all = buttons.Concat(new[] { args.Destruction, args.Cancel }.Where(b => !string.IsNullOrEmpty(b))).ToList();
            Plugins.DialogConsole.Print("actionsheet", args.Title + " [" + string.Join(" | ", all) + "]");
            var answer = DialogAnswers.Next();
            // An answer that matches no button, or no queued answer at all, gives the cancel
            // button's text, which is null when there is no cancel button.
            var chosen = all.FirstOrDefault(b => answer != null && string.Equals(b, answer.Trim(), StringComparison.OrdinalIgnoreCase));
            args.SetResult(chosen ?? args.Cancel);
        }

        private static void ShowPrompt(PromptArguments args)
        {
            Plugins.DialogConsole.Print("prompt", (string.IsNullOrEmpty(args.Title) ? string.Empty : args.Title + ": ") + args.Message + " [" + args.Accept + " | " + args.Cancel + "]");
            var answer = DialogAnswers.Next();
            // No queued answer, or the cancel text, gives null, as a cancelled prompt does. Any
            // other answer is returned as queued, without trimming, unlike the alert and action
            // sheet.
            args.SetResult(answer == null || string.Equals(answer, args.Cancel, StringComparison.OrdinalIgnoreCase) ? null : answer);
        }
    }

    /// <summary>The activity that hosts a Xamarin.Forms app.</summary>
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private Application mApplication;
        private Platform mPlatform;
        private bool mStarted;
        private bool mStopped;

        /// <summary>
        /// This and ToolbarResource are stored but never read in this stub; the Xamarin.Forms
        /// activity inflates its tab layout and toolbar from these resource ids.
        /// </summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>Makes the app current and shows its MainPage; its OnStart follows with the activity's.</summary>
        protected void LoadApplication(Application application)
        {
            mApplication = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            mPlatform = Platform.Create(this, application);
            mPlatform.Refresh();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (mApplication == null) return;
            if (!mStarted) { mStarted = true; mApplication.SendStart(); }
            else if (mStopped) { mStopped = false; mApplication.SendResume(); }
        }

        protected override void OnStop()
        {
            base.OnStop();
            if (mApplication == null || !mStarted) return;
            mStopped = true;
            mApplication.SendSleep();
        }

        public override void OnBackPressed()
        {
            if (mPlatform != null && mPlatform.SendBackButtonPressed()) return;
            base.OnBackPressed();
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            mPlatform?.OnConfigurationChanged(newConfig);
        }

        /// <summary>A touch on the screen goes to the app's views under it (see Platform.DispatchTouchEvent).</summary>
        public override bool DispatchTouchEvent(global::Android.Views.MotionEvent ev)
        {
            if (mPlatform != null && mPlatform.DispatchTouchEvent(ev)) return true;
            return base.DispatchTouchEvent(ev);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    /// <summary>
    /// This adds nothing over Activity in this stub, unlike AndroidX's AppCompatActivity, which
    /// brings its support action bar and AppCompat delegate.
    /// </summary>
    public class AppCompatActivity : Activity
    {
    }
}
