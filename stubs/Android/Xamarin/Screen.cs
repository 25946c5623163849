// Stand-in for the layout and touch parts of Xamarin.Forms.Platform.Android: the shown pages are laid out
// over the whole screen (DisplayMetrics, in device-independent units), each renderer's Android view at its
// element's bounds (in pixels), as Android's layout pass does; a touch on the screen goes to the view under
// it, the deepest first: its renderer's Android view, then what Xamarin.Forms' own renderers do with it
// (buttons click, inputs take the focus, switches and check boxes turn, tap gestures fire on the finger's
// lift), then the parents up to the page and its renderer. A list's rows are its templated cells, laid
// out one under the other as the list's renderer does; a tap on a row that none of its views takes selects
// it. A CollectionView's items are views made from its templates (each group's header and footer too), kept
// while their item stays, laid out in its items layout; a tap on an item selects it. One view at a time has
// the focus (Focus/Unfocus as the renderers answer them); a focused picker opens its list. A web view loads
// its source (Navigating for an address, then Navigated: Success, or Failure for any address but 127.0.0.1) and shows
// the page's paragraphs, inputs and buttons (which post its form) as views under it.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.OS;
using Android.Views;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public partial class Platform
    {
        private static global::Android.Util.DisplayMetrics Metrics => global::Android.Content.Res.Resources.System.DisplayMetrics;

        /// <summary>The screen in pixels (the display's metrics turn with the orientation).</summary>
        private static (int width, int height) ScreenPixels() => (Metrics.WidthPixels, Metrics.HeightPixels);

        /// <summary>The layout pass: the shown pages over the screen, then every renderer's view at its element's place.</summary>
        public void LayOutScreen()
        {
            var (width, height) = ScreenPixels();
            var screen = new Rectangle(0, 0, width / Metrics.Density, height / Metrics.Density);
            foreach (var page in VisibleChain())
            {
                if (page is IFlyoutPageController flyout)
                {
                    flyout.FlyoutBounds = screen;
                    flyout.DetailBounds = screen;
                }
                page.Layout(screen);
            }
            foreach (var page in VisibleChain())
            {
                foreach (var list in Descendants(page).OfType<ListView>().ToList()) LayOutRows(list);
                // Items views inside items: the outer ones realize theirs first.
                for (int done = 0; ;)
                {
                    var itemsViews = Descendants(page).OfType<ItemsView>().ToList();
                    foreach (var itemsView in itemsViews) LayOutItems(itemsView);
                    if (itemsViews.Count == done) break;
                    done = itemsViews.Count;
                }
            }
            foreach (var pair in mRenderers.ToList()) LayOut(pair.Key, pair.Value.View);
        }

        /// <summary>The cells a list shows (in each group its header first), as its renderer makes them.</summary>
        public static IEnumerable<Cell> Rows(ListView list)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (int i = 0; i < items.Count; i++) yield return items[i];
                yield break;
            }
            for (int g = 0; g < items.Count; g++)
            {
                var group = items.GetGroup(g);
                if (group.HeaderContent != null) yield return group.HeaderContent;
                for (int i = 0; i < group.Count; i++) yield return group[i];
            }
        }

        /// <summary>The rows one under the other over the list's width: the row height, else the cell's, else its view's.</summary>
        private void LayOutRows(ListView list)
        {
            double y = 0;
            foreach (var cell in Rows(list))
            {
                double height = list.HasUnevenRows && cell.Height > 0 ? cell.Height : list.RowHeight;
                var view = (cell as ViewCell)?.View;
                if (view != null)
                {
                    // The rows' views are on the platform even while the list has no size yet.
                    Enable(view);
                    foreach (var child in Descendants(view)) Enable(child);
                    if (list.Width <= 0) continue;
                    if (height <= 0) height = view.Measure(list.Width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
                    view.Layout(new Rectangle(0, y, list.Width, height));
                }
                if (height <= 0) height = Cell.DefaultCellHeight;
                y += height;
            }
        }

        private sealed class RealizedItem
        {
            public object Context;
            public DataTemplate Template;
            public bool IsItem;
            public View View;
        }

        private readonly Dictionary<ItemsView, List<RealizedItem>> mRealized = new Dictionary<ItemsView, List<RealizedItem>>();

        /// <summary>
        /// The views an items view shows, as its renderer makes them: one from the item template for each item
        /// (bound to the item; the item's text without a template), the group's header and footer around each
        /// group; a view stays while its item stays.
        /// </summary>
        private List<RealizedItem> Realize(ItemsView itemsView)
        {
            var wanted = new List<(object context, DataTemplate template, bool isItem)>();
            var groupable = itemsView as GroupableItemsView;
            foreach (var entry in itemsView.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                if (groupable == null || !groupable.IsGrouped)
                {
                    wanted.Add((entry, itemsView.ItemTemplate, true));
                    continue;
                }
                if (groupable.GroupHeaderTemplate != null) wanted.Add((entry, groupable.GroupHeaderTemplate, false));
                foreach (var item in (entry as System.Collections.IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                    wanted.Add((item, itemsView.ItemTemplate, true));
                if (groupable.GroupFooterTemplate != null) wanted.Add((entry, groupable.GroupFooterTemplate, false));
            }
            mRealized.TryGetValue(itemsView, out var old);
            var pool = old?.ToList() ?? new List<RealizedItem>();
            var realized = new List<RealizedItem>();
            foreach (var (context, template, isItem) in wanted)
            {
                var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(context, itemsView) : template;
                var existing = pool.FirstOrDefault(r => ReferenceEquals(r.Context, context) && r.IsItem == isItem && r.Template == chosen);
                if (existing != null)
                {
                    pool.Remove(existing);
                    realized.Add(existing);
                    continue;
                }
                var content = chosen?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = context?.ToString() };
                view.BindingContext = context;
                itemsView.AddLogicalChild(view);
                realized.Add(new RealizedItem { Context = context, Template = chosen, IsItem = isItem, View = view });
            }
            foreach (var gone in pool) itemsView.RemoveLogicalChild(gone.View);
            mRealized[itemsView] = realized;
            return realized;
        }

        /// <summary>The views an items view shows now (false: a group's header or footer), or null before its first layout.</summary>
        public IReadOnlyList<(View view, bool isItem)> ItemViews(ItemsView itemsView)
            => mRealized.TryGetValue(itemsView, out var realized) ? realized.Select(r => (r.View, r.IsItem)).ToList() : null;

        /// <summary>The items one after the other in the items layout (a grid's span side by side), each at its measured size.</summary>
        private void LayOutItems(ItemsView itemsView)
        {
            var realized = Realize(itemsView);
            foreach (var item in realized)
            {
                Enable(item.View);
                foreach (var child in Descendants(item.View)) Enable(child);
            }
            if (itemsView.Width <= 0 || itemsView.Height <= 0) return;
            var layout = (itemsView as StructuredItemsView)?.ItemsLayout;
            bool horizontal = (layout as ItemsLayout)?.Orientation == ItemsLayoutOrientation.Horizontal;
            int span = layout is GridItemsLayout grid ? System.Math.Max(1, grid.Span) : 1;
            double spacing = layout is LinearItemsLayout linear ? linear.ItemSpacing : (layout as GridItemsLayout)?.VerticalItemSpacing ?? 0;
            double offset = 0, lineSize = 0;
            int column = 0;
            foreach (var item in realized)
            {
                var view = item.View;
                int columns = item.IsItem ? span : 1;
                if (!item.IsItem && column > 0) { offset += lineSize + spacing; lineSize = 0; column = 0; }
                if (horizontal)
                {
                    double width = view.Measure(double.PositiveInfinity, itemsView.Height, MeasureFlags.IncludeMargins).Request.Width;
                    view.Layout(new Rectangle(offset, 0, width, itemsView.Height));
                    offset += width + spacing;
                    continue;
                }
                double cellWidth = itemsView.Width / columns;
                double height = view.Measure(cellWidth, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
                view.Layout(new Rectangle(column * cellWidth, offset, cellWidth, height));
                lineSize = System.Math.Max(lineSize, height);
                if (++column >= columns) { offset += lineSize + spacing; lineSize = 0; column = 0; }
            }
        }

        private VisualElement mFocused;

        /// <summary>IsFocused is read-only to apps; the renderers set it through its key, as Android's do.</summary>
        private static readonly BindablePropertyKey sIsFocusedKey = (BindablePropertyKey)typeof(VisualElement)
            .GetField("IsFocusedPropertyKey", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
            .GetValue(null);

        private static void SetFocused(VisualElement element, bool focused) => ((IElementController)element).SetValueFromRenderer(sIsFocusedKey, focused);

        /// <summary>Focus() and Unfocus() of a view: the view that had the focus loses it.</summary>
        private void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            var element = (VisualElement)sender;
            if (e.Focus)
            {
                if (mFocused != null && mFocused != element) SetFocused(mFocused, false);
                mFocused = element;
                SetFocused(element, true);
                if (element is Picker picker) Looper.MainLooper.Post(() => ShowPickerDialog(picker));
            }
            else
            {
                if (mFocused == element) mFocused = null;
                SetFocused(element, false);
            }
            e.Result = true;
        }

        /// <summary>
        /// A focused picker opens its list of items (printed); the user's answer chooses one, no answer leaves
        /// it as it was; the dialog closing takes the focus away.
        /// </summary>
        private void ShowPickerDialog(Picker picker)
        {
            if (!picker.IsFocused) return;
            var items = picker.ItemsSource != null
                ? picker.ItemsSource.Cast<object>().Select(i => picker.ItemDisplayBinding is Binding b && !string.IsNullOrEmpty(b.Path) ? i?.GetType().GetProperty(b.Path)?.GetValue(i)?.ToString() : i?.ToString()).ToList()
                : picker.Items.ToList();
            Plugins.DialogConsole.Print("picker", (string.IsNullOrEmpty(picker.Title) ? string.Empty : picker.Title + ": ") + string.Join(" | ", items));
            var answer = global::Android.App.DialogAnswers.Next()?.Trim();
            int index = answer == null ? -1 : items.FindIndex(i => string.Equals(i?.Trim(), answer, System.StringComparison.OrdinalIgnoreCase));
            if (index >= 0) picker.SelectedIndex = index;
            picker.Unfocus();
        }

        /// <summary>A view on the platform: laid out by Forms, and its focus requests answered; a web view loads its source.</summary>
        private void Enable(VisualElement view)
        {
            view.IsPlatformEnabled = true;
            view.FocusChangeRequested -= OnFocusChangeRequested;
            view.FocusChangeRequested += OnFocusChangeRequested;
            if (view is WebView webView && mWebViews.Add(webView))
            {
                webView.PropertyChanged += (s, e) => { if (e.PropertyName == WebView.SourceProperty.PropertyName) Load(webView); };
                Load(webView);
            }
        }

        private readonly HashSet<WebView> mWebViews = new HashSet<WebView>();
        private static readonly System.Net.Http.HttpClient sWebClient = new System.Net.Http.HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };

        /// <summary>
        /// A web view loads its source as the device's would: Navigating for an address (the app may cancel), then Navigated when
        /// the page has come (Success), or not (Failure: the device reaches no address but this machine's, 127.0.0.1).
        /// </summary>
        private static void Load(WebView webView)
        {
            var source = webView.Source;
            if (source == null) return;
            string url = (source as UrlWebViewSource)?.Url ?? (source as HtmlWebViewSource)?.BaseUrl ?? "about:blank";
            void Navigated(WebNavigationResult result) => Looper.MainLooper.Post(() =>
                ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result)));
            if (!(source is UrlWebViewSource))
            {
                // Markup is shown as it is (no Navigating for it, as on the device).
                Navigated(WebNavigationResult.Success);
                return;
            }
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
            ((IWebViewController)webView).SendNavigating(navigating);
            if (navigating.Cancel) return;
            if (!System.Uri.TryCreate(url, System.UriKind.Absolute, out var uri) || !(uri.IsLoopback && (uri.Scheme == "http" || uri.Scheme == "https")))
            {
                Navigated(WebNavigationResult.Failure);
                return;
            }
            Fetch(webView, () => sWebClient.GetAsync(uri), Navigated);
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebView, List<View>> sWebPages = new System.Runtime.CompilerServices.ConditionalWeakTable<WebView, List<View>>();

        /// <summary>What the web view's page shows: a label per paragraph, an entry per input (named by it), a button per button.</summary>
        public static IReadOnlyList<View> WebPage(WebView webView) => sWebPages.TryGetValue(webView, out var views) ? views : new List<View>();

        /// <summary>Requests a page for the web view; once it has come, shows it (its buttons post its form) and reports Navigated.</summary>
        private static void Fetch(WebView webView, System.Func<System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>> request, System.Action<WebNavigationResult> navigated)
            => request().ContinueWith(t =>
            {
                if (t.Status != System.Threading.Tasks.TaskStatus.RanToCompletion) { navigated(WebNavigationResult.Failure); return; }
                var (uri, html) = (t.Result.RequestMessage.RequestUri, t.Result.Content.ReadAsStringAsync().Result);
                Looper.MainLooper.Post(() =>
                {
                    var views = new List<View>();
                    string Text(string markup) => System.Net.WebUtility.HtmlDecode(Regex.Replace(markup, "<[^>]+>", string.Empty)).Trim();
                    foreach (Match p in Regex.Matches(html, "<p[^>]*>(.*?)</p>", RegexOptions.Singleline)) views.Add(new Label { Text = Text(p.Groups[1].Value) });
                    var inputs = Regex.Matches(html, "<input[^>]*\\bname=\"([^\"]*)\"[^>]*>").Select(i => new Entry { AutomationId = i.Groups[1].Value, Placeholder = i.Groups[1].Value }).ToList();
                    views.AddRange(inputs);
                    var action = Regex.Match(html, "<form[^>]*\\baction=\"([^\"]*)\"");
                    var target = action.Success ? new System.Uri(uri, System.Net.WebUtility.HtmlDecode(action.Groups[1].Value)) : uri;
                    foreach (Match b in Regex.Matches(html, "<button[^>]*>(.*?)</button>", RegexOptions.Singleline))
                        views.Add(new Button { Text = Text(b.Groups[1].Value), Command = new Command(() => Fetch(webView, () => sWebClient.PostAsync(target,
                            new System.Net.Http.FormUrlEncodedContent(inputs.Select(e => new KeyValuePair<string, string>(e.AutomationId, e.Text ?? string.Empty)))), navigated)) });
                    foreach (var view in views) view.Parent = webView;
                    sWebPages.AddOrUpdate(webView, views);
                });
                navigated(WebNavigationResult.Success);
            });

        /// <summary>A page's view fills the screen; a view's renderer sits at the element's bounds on its page.</summary>
        private static void LayOut(VisualElement element, AView view)
        {
            var (width, height) = ScreenPixels();
            int left = 0, top = 0;
            if (!(element is Page))
            {
                var bounds = BoundsOnScreen(element);
                left = (int)bounds.X;
                top = (int)bounds.Y;
                width = (int)System.Math.Max(0, bounds.Width);
                height = (int)System.Math.Max(0, bounds.Height);
            }
            view.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            view.Layout(left, top, left + width, top + height);
        }

        /// <summary>Where the element is on the screen, in pixels (pages fill the screen; scroll views move their content).</summary>
        public static Rectangle BoundsOnScreen(VisualElement element)
        {
            if (element is Page) { var (w, h) = ScreenPixels(); return new Rectangle(0, 0, w, h); }
            double x = element.X, y = element.Y;
            for (var parent = element.Parent; parent != null && !(parent is Page); parent = parent.Parent)
            {
                if (parent is VisualElement visual) { x += visual.X; y += visual.Y; }
                if (parent is ScrollView scroll) { x -= scroll.ScrollX; y -= scroll.ScrollY; }
            }
            double density = Metrics.Density;
            return new Rectangle(x * density, y * density, element.Width * density, element.Height * density);
        }

        /// <summary>Views that come into a page later are on the platform too, with their renderers while the page shows.</summary>
        private void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            if (!(e.Element is VisualElement visual) || visual is Page) return;
            Enable(visual);
            var page = FindPage(visual);
            if (page != null && mShown.Contains(page) && !mRenderers.ContainsKey(visual)) Attach(visual);
        }

        /// <summary>
        /// A touch (screen pixels) on the page in front: the views under it from the deepest up to the page,
        /// then the pages that hold it; each view's renderer has it first (in its own coordinates), then the
        /// view's own handling.
        /// </summary>
        internal bool DispatchTouchEvent(MotionEvent e)
        {
            LayOutScreen();
            var path = HitPath(e.GetX(), e.GetY());
            for (int i = path.Count - 1; i >= 0; i--)
            {
                var element = path[i];
                var renderer = GetRenderer(element);
                if (renderer != null && mRenderers.ContainsKey(element))
                {
                    var view = renderer.View;
                    e.OffsetLocation(-view.Left, -view.Top);
                    bool handled = view.DispatchTouchEvent(e);
                    e.OffsetLocation(view.Left, view.Top);
                    if (handled) return true;
                }
                if (Handle(element, e) || !element.IsEnabled) return true;
                if (element is ListView list && i + 1 < path.Count && path[i + 1].Parent is Cell cell)
                {
                    if (e.ActionMasked == MotionEventActions.Up) TapRow(list, cell);
                    return true;
                }
                if (element is SelectableItemsView selectable && i + 1 < path.Count && mRealized.TryGetValue(selectable, out var items))
                {
                    var item = items.FirstOrDefault(r => r.View == path[i + 1]);
                    if (item == null || !item.IsItem || selectable.SelectionMode == SelectionMode.None) continue;
                    if (e.ActionMasked == MotionEventActions.Up)
                    {
                        if (selectable.SelectionMode == SelectionMode.Single) selectable.SelectedItem = item.Context;
                        else if (selectable.SelectedItems.Contains(item.Context)) selectable.SelectedItems.Remove(item.Context);
                        else selectable.SelectedItems.Add(item.Context);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>A tap on a row: the list selects its item and tells of the tap (ItemTapped).</summary>
        public static void TapRow(ListView list, Cell cell)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                int index = items.IndexOf(cell);
                if (index >= 0) list.NotifyRowTapped(index, cell);
                return;
            }
            for (int g = 0; g < items.Count; g++)
            {
                int index = items.GetGroup(g).IndexOf(cell);
                if (index >= 0) { list.NotifyRowTapped(g, index, cell); return; }
            }
        }

        /// <summary>The pages in front, then the views under the point from the outermost to the deepest.</summary>
        private List<VisualElement> HitPath(float x, float y)
        {
            var path = new List<VisualElement>(VisibleChain());
            var page = path.LastOrDefault();
            if (page == null) return path;
            AddHits(page, new Point(x, y), path);
            return path;
        }

        private static void AddHits(Element element, Point point, List<VisualElement> path)
        {
            var children = HitChildren(element).ToList();
            for (int i = children.Count - 1; i >= 0; i--)
            {
                var child = children[i];
                if (!child.IsVisible || !BoundsOnScreen(child).Contains(point)) continue;
                if (child.InputTransparent)
                {
                    // A layout that does not pass its transparency on still lets its children take the touch.
                    if (child is Layout layout && !layout.CascadeInputTransparent)
                    {
                        int count = path.Count;
                        AddHits(child, point, path);
                        if (path.Count > count) return;
                    }
                    continue;
                }
                path.Add(child);
                // A disabled view takes the touch itself (Forms' renderers intercept it), so its children do not see it.
                if (child.IsEnabled) AddHits(child, point, path);
                return;
            }
        }

        private static IEnumerable<VisualElement> HitChildren(Element element)
        {
            if (element is ListView list) return Rows(list).OfType<ViewCell>().Select(c => c.View).Where(v => v != null);
            IEnumerable<Element> children = ((IElementController)element).LogicalChildren;
            if (element is ContentView contentView && contentView.ControlTemplate == null && contentView.Content != null && !children.Contains(contentView.Content))
                children = children.Concat(new[] { contentView.Content });
            if (element is ContentPage contentPage && contentPage.Content != null && !children.Contains(contentPage.Content))
                children = children.Concat(new[] { contentPage.Content });
            return children.OfType<VisualElement>().Where(c => !(c is Page));
        }

        /// <summary>What Xamarin.Forms' renderers do with a touch on the view; false: it goes to the parent.</summary>
        private static bool Handle(VisualElement element, MotionEvent e)
        {
            bool up = e.ActionMasked == MotionEventActions.Up;
            bool down = e.ActionMasked == MotionEventActions.Down;
            bool enabled = element.IsEnabled;
            switch (element)
            {
                case IButtonController button when element is Button || element is ImageButton:
                    if (!enabled) return true;
                    if (down) button.SendPressed();
                    if (up)
                    {
                        button.SendReleased();
                        button.SendClicked();
                    }
                    return true;
                case Entry _:
                case Editor _:
                case SearchBar _:
                case Picker _:
                case DatePicker _:
                case TimePicker _:
                    if (up && enabled) element.Focus();
                    return true;
                case Switch @switch:
                    if (up && enabled) @switch.IsToggled = !@switch.IsToggled;
                    return true;
                case CheckBox checkBox:
                    if (up && enabled) checkBox.IsChecked = !checkBox.IsChecked;
                    return true;
                case RadioButton radioButton:
                    if (up && enabled) radioButton.IsChecked = true;
                    return true;
            }
            if (element is View view)
            {
                var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired <= 1).ToList();
                if (taps.Count > 0)
                {
                    if (up && enabled) foreach (var tap in taps) tap.SendTapped(view);
                    return true;
                }
            }
            return false;
        }
    }
}
