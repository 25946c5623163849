// Stand-in for the user at the device: reads commands and acts on the screen of the running app.
//   screen              the current page: title, toolbar items, and each visible view with its text, value or items
//   tap TEXT            a button, toolbar item, cell, list item, tab header or tappable text with that text
//   enter NAME TEXT     types into an Entry/Editor (by AutomationId, x:Name, placeholder or the label before it);
//                       on a chat, sends the text as a message
//   pick NAME ITEM      chooses an item of a picker (Picker, Telerik RadPicker through its ToggleCommand), a date,
//                       or on/off of a switch
//   touch X Y           a finger on the screen at pixel X,Y (the 1080 x 1920 screen, density 3): Down then Up,
//                       delivered through the device's touch path to the view under the point (its renderer first)
//   touch NAME          the same at the centre of the view with that AutomationId, x:Name or text (a scroll view
//                       holding it scrolls it onto the screen first); NAME#N (here and in enter, pick, bounds): the
//                       N-th view with that name, e.g. the entry of a list's second row
//   bounds NAME         where that view is on the screen: left top width height, in pixels
//   swipe NAME [left|right|up|down]  a swipe (left without a direction) on the view with that name or text, taken
//                       by it or the nearest parent with a swipe recognizer for it (a list row's swipe content)
//   sync                the device runs the app's periodic syncs now (as when their period comes round)
//   network none|internet  the device loses or regains its network; the app hears it as Android's connectivity broadcast
//   back                the hardware back button; pause / resume: the app leaves and comes back; quit
// Dialogs and snack bars print as they appear (Plugins.DialogConsole); `answer TEXT` queues the next answer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Input;
using Android.App;
using Android.OS;
using Environment = System.Environment;
using Xamarin.Forms;
using FormsPlatform = Xamarin.Forms.Platform.Android.Platform;

namespace AndroidHost
{
    internal sealed class Commands
    {
        private readonly TextReader mInput;
        private readonly TextWriter mOutput;

        public Commands(TextReader input, TextWriter output)
        {
            mInput = input;
            mOutput = output;
        }

        /// <summary>Lets the app finish what the last action started (work queued on the main loop, awaits, timers).</summary>
        public static void Settle() => Looper.MainLooper.WaitUntilIdle(TimeSpan.FromMilliseconds(400), TimeSpan.FromSeconds(30));

        public int Run()
        {
            string line;
            while ((line = mInput.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                var (verb, rest) = Split(line);
                try
                {
                    // What the user acts on is the screen as drawn: the layout pass has run.
                    OnMain(() => { FormsPlatform.Current?.LayOutScreen(); return 0; });
                    switch (verb.ToLowerInvariant())
                    {
                        case "quit":
                        case "exit":
                            return 0;
                        case "screen":
                            mOutput.Write(OnMain(Screen));
                            break;
                        case "tap":
                            Report(OnMain(() => Tap(Unquote(rest))));
                            break;
                        case "enter":
                        {
                            var (name, text) = Split(rest);
                            Report(OnMain(() => Enter(Unquote(name), Unquote(text))));
                            break;
                        }
                        case "pick":
                        {
                            var (name, item) = Split(rest);
                            Report(OnMain(() => Pick(Unquote(name), Unquote(item))));
                            break;
                        }
                        case "touch":
                            Report(Touch(rest));
                            break;
                        case "swipe":
                        {
                            var (name, direction) = SplitDirection(Unquote(rest));
                            Report(OnMain(() => Swipe(name, direction)));
                            break;
                        }
                        case "bounds":
                            Report(OnMain(() => Bounds(Unquote(rest))));
                            break;
                        case "sync":
                            Report(Android.Content.ContentResolver.RunPeriodicSyncs() == 0 ? "no periodic sync is registered" : null);
                            break;
                        case "network":
                            // Android delivers the connectivity broadcast on the main thread; the setter raises Connectivity.ConnectivityChanged.
                            var access = (Xamarin.Essentials.NetworkAccess)Enum.Parse(typeof(Xamarin.Essentials.NetworkAccess), rest, true);
                            OnMain(() => Xamarin.Essentials.EssentialsHost.NetworkAccess = access);
                            break;
                        case "answer":
                            Plugins.DialogConsole.Answer(Unquote(rest));
                            break;
                        case "back":
                            ActivityManager.Back();
                            break;
                        case "pause":
                            ActivityManager.Pause();
                            break;
                        case "resume":
                            ActivityManager.Resume();
                            break;
                        case "wait":
                            System.Threading.Thread.Sleep(int.TryParse(rest, out var ms) ? ms : 1000);
                            break;
                        default:
                            mOutput.WriteLine("? unknown command: " + verb + " (screen, tap, enter, pick, touch, swipe, bounds, sync, network, answer, back, pause, resume, wait, quit)");
                            break;
                    }
                }
                catch (Exception ex)
                {
                    mOutput.WriteLine("! " + (ex is AggregateException agg && agg.InnerException != null ? agg.InnerException.Message : ex.Message));
                }
                Settle();
                mOutput.Flush();
            }
            return 0;
        }

        private void Report(string message)
        {
            if (message != null) mOutput.WriteLine(message);
        }

        private static T OnMain<T>(Func<T> function) => Looper.MainLooper.Invoke(function);

        private static (string head, string rest) Split(string text)
        {
            text = text?.Trim() ?? string.Empty;
            if (text.StartsWith("\"", StringComparison.Ordinal))
            {
                int end = text.IndexOf('"', 1);
                if (end > 0) return (text.Substring(1, end - 1), text.Substring(end + 1).Trim());
            }
            int space = text.IndexOf(' ');
            return space < 0 ? (text, string.Empty) : (text.Substring(0, space), text.Substring(space + 1).Trim());
        }

        private static string Unquote(string text)
        {
            text = text?.Trim() ?? string.Empty;
            return text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
        }

        private static Page CurrentPage()
        {
            var platform = FormsPlatform.Current ?? throw new InvalidOperationException("No Xamarin.Forms app is loaded.");
            return platform.VisibleChain().LastOrDefault() ?? throw new InvalidOperationException("The app shows no page.");
        }

        // ---- screen ----

        private static string Screen()
        {
            var platform = FormsPlatform.Current;
            if (platform == null) return "(no Xamarin.Forms app loaded; activity: " + ActivityManager.Current?.GetType().FullName + ")" + Environment.NewLine;
            var chain = platform.VisibleChain();
            var page = chain.LastOrDefault();
            var sb = new StringBuilder();
            if (page == null) return "(no page)" + Environment.NewLine;
            var title = chain.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrEmpty(t));
            sb.AppendLine("== " + page.GetType().Name + (title != null ? ": " + title : string.Empty));
            foreach (var container in chain)
            {
                if (container is TabbedPage tabbed)
                    sb.AppendLine("tabs: " + string.Join(" | ", tabbed.Children.Select(c => (c == tabbed.CurrentPage ? "*" : string.Empty) + c.Title)));
            }
            foreach (var item in chain.SelectMany(p => p.ToolbarItems).Distinct())
                sb.AppendLine("toolbar: " + item.Text);
            Walk(page, 0, sb);
            return sb.ToString();
        }

        private static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ContentPage contentPage:
                    return contentPage.Content != null ? new Element[] { contentPage.Content } : Array.Empty<Element>();
                case ListView listView:
                    // The rows the list shows (its templated cells), so that inputs and buttons in them can be reached.
                    return FormsPlatform.Rows(listView).OfType<ViewCell>().Select(c => (Element)c.View).Where(v => v != null).ToList();
                case ContentView contentView when contentView.ControlTemplate == null && contentView.Content != null && !((IElementController)contentView).LogicalChildren.Contains(contentView.Content):
                    return new Element[] { contentView.Content };
                case ItemsView itemsView when FormsPlatform.Current?.ItemViews(itemsView) is IReadOnlyList<(View view, bool isItem)> shown:
                    return shown.Select(v => (Element)v.view).ToList();
                case WebView webView:
                    return FormsPlatform.WebPage(webView);
                default:
                    return ((IElementController)element).LogicalChildren;
            }
        }

        private static void Walk(Element element, int depth, StringBuilder sb)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            var text = Describe(element);
            int next = depth;
            if (text != null)
            {
                sb.Append(new string(' ', depth * 2)).AppendLine(text);
                next = depth + 1;
            }
            if (element is ListView listView)
            {
                if (listView.IsGroupingEnabled) WriteGroups(listView.ItemsSource, listView.GroupHeaderTemplate, listView.ItemTemplate, next, sb);
                else WriteItems(listView.ItemsSource, listView.ItemTemplate, next, sb);
            }
            else if (element is CollectionView collection)
            {
                var shown = FormsPlatform.Current.ItemViews(collection);
                if (shown != null)
                {
                    // The items as the device shows them (made from the templates, bound to their items).
                    foreach (var (view, isItem) in shown)
                    {
                        if (!view.IsVisible) continue;
                        var texts = string.Join(" | ", Texts(view).Where(t => !string.IsNullOrWhiteSpace(t)));
                        sb.Append(new string(' ', (next + (isItem && collection.IsGrouped ? 1 : 0)) * 2)).AppendLine((isItem ? "- " : "# ") + texts);
                    }
                }
                else if (collection.IsGrouped) WriteGroups(collection.ItemsSource, collection.GroupHeaderTemplate, collection.ItemTemplate, next, sb);
                else WriteItems(collection.ItemsSource, collection.ItemTemplate, next, sb);
            }
            else foreach (var child in Children(element)) Walk(child, next, sb);
        }

        private static void WriteItems(IEnumerable items, DataTemplate template, int depth, StringBuilder sb)
        {
            if (items == null) return;
            foreach (var item in items) sb.Append(new string(' ', depth * 2)).AppendLine("- " + RowText(item, template));
        }

        /// <summary>A grouped list: each group's header (`# text`), then the group's items under it.</summary>
        private static void WriteGroups(IEnumerable groups, DataTemplate headerTemplate, DataTemplate template, int depth, StringBuilder sb)
        {
            if (groups == null) return;
            foreach (var group in groups)
            {
                sb.Append(new string(' ', depth * 2)).AppendLine("# " + RowText(group, headerTemplate));
                WriteItems(group as IEnumerable, template, depth + 1, sb);
            }
        }

        /// <summary>The texts of a list row made from its template (the item's text without one).</summary>
        private static string RowText(object item, DataTemplate template)
        {
            string text = item?.ToString();
            if (template == null) return text;
            var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, null) : template).CreateContent();
            Element root = content as Element;
            if (content is ViewCell viewCell) root = viewCell.View;
            if (content is TextCell textCell) { textCell.BindingContext = item; return textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? string.Empty : " / " + textCell.Detail); }
            if (root == null) return text;
            root.BindingContext = item;
            return string.Join(" | ", Texts(root).Where(t => !string.IsNullOrWhiteSpace(t)));
        }

        private static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible) yield break;
            var own = TextOf(element);
            if (own != null) yield return own;
            foreach (var child in Children(element))
                foreach (var text in Texts(child)) yield return text;
        }

        private static string TextOf(Element element) => element switch
        {
            Label label => label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text,
            Button button => button.Text,
            Entry entry => entry.Text,
            Editor editor => editor.Text,
            _ => null,
        };

        private static string NameOf(Element element)
        {
            if (!string.IsNullOrEmpty(element.AutomationId)) return element.AutomationId;
            if (!string.IsNullOrEmpty(element.StyleId)) return element.StyleId;
            return null;
        }

        private static bool Tappable(Element element)
            => element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        private static string Describe(Element element)
        {
            string name = NameOf(element);
            string named = name != null ? " " + name : string.Empty;
            string tap = Tappable(element) ? " (tap)" : string.Empty;
            switch (element)
            {
                case Label label:
                    var text = TextOf(label);
                    return string.IsNullOrEmpty(text) ? null : "label: " + text + tap;
                case Button button:
                    return "button: " + button.Text + (button.IsEnabled ? string.Empty : " (disabled)");
                case ImageButton imageButton:
                    return "imagebutton" + named + (imageButton.Source is FileImageSource f ? ": " + f.File : string.Empty);
                case Entry entry:
                    return "entry" + named + (string.IsNullOrEmpty(entry.Placeholder) ? string.Empty : " [" + entry.Placeholder + "]") + ": \""
                        + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text) + "\"" + (entry.IsEnabled ? string.Empty : " (disabled)");
                case Editor editor:
                    return "editor" + named + (string.IsNullOrEmpty(editor.Placeholder) ? string.Empty : " [" + editor.Placeholder + "]") + ": \"" + editor.Text + "\"";
                case Picker picker:
                    var items = picker.ItemsSource != null ? picker.ItemsSource.Cast<object>().Select(i => DisplayOf(picker, i)) : picker.Items;
                    return "picker" + named + (string.IsNullOrEmpty(picker.Title) ? string.Empty : " [" + picker.Title + "]") + ": "
                        + (picker.SelectedIndex >= 0 ? DisplayOf(picker, picker.SelectedItem ?? picker.Items[picker.SelectedIndex]) : "(none)") + " (items: " + string.Join(" | ", items) + ")";
                case DatePicker datePicker:
                    return "date" + named + ": " + datePicker.Date.ToString(datePicker.Format ?? "d", CultureInfo.InvariantCulture);
                case TimePicker timePicker:
                    return "time" + named + ": " + timePicker.Time;
                case Switch @switch:
                    return "switch" + named + ": " + (@switch.IsToggled ? "on" : "off");
                case CheckBox checkBox:
                    return "checkbox" + named + ": " + (checkBox.IsChecked ? "checked" : "unchecked");
                case Slider slider:
                    return "slider" + named + ": " + slider.Value.ToString(CultureInfo.InvariantCulture);
                case Stepper stepper:
                    return "stepper" + named + ": " + stepper.Value.ToString(CultureInfo.InvariantCulture);
                case ActivityIndicator indicator:
                    return indicator.IsRunning ? "busy" : null;
                case SearchBar searchBar:
                    return "search" + named + (string.IsNullOrEmpty(searchBar.Placeholder) ? string.Empty : " [" + searchBar.Placeholder + "]") + ": \"" + searchBar.Text + "\"";
                case ListView listView:
                    return "list" + named + ": " + Count(listView.ItemsSource) + " items";
                case CollectionView collectionView:
                    return "list" + named + ": " + Count(collectionView.ItemsSource) + " items";
                case Image image:
                    return image.Source is FileImageSource file && !string.IsNullOrEmpty(file.File) && tap.Length > 0 ? "image" + named + ": " + file.File + tap : null;
                case WebView webView:
                    return "web" + named + ": " + (webView.Source as UrlWebViewSource)?.Url;
            }
            var type = element.GetType();
            if (type.Namespace?.StartsWith("Telerik", StringComparison.Ordinal) == true)
            {
                var busy = type.GetProperty("IsBusy")?.GetValue(element) as bool?;
                if (busy == true) return "busy" + named;
                if (type.Name == "RadChat") return "chat" + named + ": \"" + type.GetProperty("Message")?.GetValue(element) + "\"";
                if (type.Name == "RadPicker") return "picker" + named + ": " + (type.GetProperty("SelectedItem")?.GetValue(element) ?? "(none)");
            }
            return null;
        }

        private static int Count(IEnumerable items) => items?.Cast<object>().Count() ?? 0;

        private static string DisplayOf(Picker picker, object item)
        {
            if (item == null) return null;
            if (picker.ItemDisplayBinding is Binding binding && !string.IsNullOrEmpty(binding.Path))
                return item.GetType().GetProperty(binding.Path)?.GetValue(item)?.ToString() ?? item.ToString();
            return item.ToString();
        }

        // ---- actions ----

        /// <summary>All elements of the page in screen order (visible ones only), with the templated list rows.</summary>
        private static IEnumerable<Element> Flatten(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible) yield break;
            yield return element;
            foreach (var child in Children(element))
                foreach (var descendant in Flatten(child)) yield return descendant;
        }

        /// <summary>The view or a layout that holds it is disabled: on Android a disabled layout takes its children's touches.</summary>
        private static bool Disabled(Element element)
        {
            for (; element != null; element = element.Parent)
                if (element is VisualElement visual && !visual.IsEnabled) return true;
            return false;
        }

        private static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        private static string Tap(string text)
        {
            var chain = FormsPlatform.Current?.VisibleChain() ?? throw new InvalidOperationException("No Xamarin.Forms app is loaded.");
            var page = chain.Last();
            foreach (var item in chain.SelectMany(p => p.ToolbarItems))
                if (Same(item.Text, text)) { ((IMenuItemController)item).Activate(); return null; }
            foreach (var tabbed in chain.OfType<TabbedPage>())
                foreach (var child in tabbed.Children)
                    if (Same(child.Title, text)) { tabbed.CurrentPage = child; return null; }

            var elements = Flatten(page).ToList();
            foreach (var element in elements)
            {
                switch (element)
                {
                    case Button button when Same(button.Text, text) || Same(NameOf(button), text):
                        if (Disabled(button)) return "button " + text + " is disabled";
                        ((IButtonController)button).SendClicked();
                        return null;
                    // An image button matched here sends Clicked without the Disabled check that
                    // plain buttons get, unlike Xamarin.Forms, where a disabled ImageButton raises
                    // no Clicked when tapped.
                    case ImageButton imageButton when Same(imageButton.AutomationId, text) || imageButton.Source is FileImageSource f && Same(f.File, text):
                        ((IButtonController)imageButton).SendClicked();
                        return null;
                    // A switch matched here flips even when it or a layout holding it is disabled,
                    // since no Disabled check is made, unlike Xamarin.Forms on Android, where a
                    // disabled Switch ignores a finger's tap; a check box matched on the next case
                    // flips the same way.
                    case Switch @switch when Same(NameOf(@switch), text):
                        @switch.IsToggled = !@switch.IsToggled;
                        return null;
                    case CheckBox checkBox when Same(NameOf(checkBox), text):
                        checkBox.IsChecked = !checkBox.IsChecked;
                        return null;
                    case ListView listView when !FormsPlatform.Rows(listView).OfType<ViewCell>().Any():
                        // Text cells; rows with views are reached through their views below.
                        if (TapListItem(listView, text)) return null;
                        break;
                    case CollectionView collectionView when FormsPlatform.Current.ItemViews(collectionView) == null:
                        // Items not shown yet; shown items are reached through their views below.
                        if (TapCollectionItem(collectionView, text)) return null;
                        break;
                    case TableView tableView:
                        foreach (var cell in tableView.Root.SelectMany(s => s))
                            if (cell is TextCell textCell && Same(textCell.Text, text)) { typeof(Cell).GetMethod("OnTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(cell, null); return null; }
                        break;
                }
                if (Same(TextOf(element), text) || element is Image image && image.Source is FileImageSource file && Same(file.File, text)
                    || Same(element.AutomationId, text))
                {
                    if (Disabled(element)) return text + " is disabled";
                    // The nearest view (itself or a parent) with a tap recognizer takes the tap; a list row (or an item
                    // of a collection view that selects) that nothing in it takes is tapped as a row.
                    Element previous = null;
                    for (var target = element; target != null && !(target is Page); previous = target, target = target.Parent)
                    {
                        if (target is ListView rows && previous is Cell cell)
                        {
                            FormsPlatform.TapRow(rows, cell);
                            return null;
                        }
                        if (target is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None && previous != null)
                        {
                            if (selectable.SelectionMode == SelectionMode.Single) selectable.SelectedItem = previous.BindingContext;
                            else if (!selectable.SelectedItems.Contains(previous.BindingContext)) selectable.SelectedItems.Add(previous.BindingContext);
                            return null;
                        }
                        if (target is View view)
                        {
                            // Forms hands a tap to every tap recognizer of the view.
                            var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                            if (recognizers.Count > 0)
                            {
                                foreach (var recognizer in recognizers) recognizer.SendTapped(view);
                                return null;
                            }
                        }
                    }
                }
            }
            return "nothing to tap: " + text;
        }

        /// <summary>`touch X Y` or `touch NAME`: a Down and an Up at that point, each a turn of the main loop.</summary>
        private static string Touch(string rest)
        {
            var parts = Unquote(rest).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x, y;
            if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
            }
            else
            {
                var (error, point) = OnMain(() => CentreOf(Unquote(rest)));
                if (error != null) return error;
                (x, y) = point;
            }
            var activity = ActivityManager.Current ?? throw new InvalidOperationException("No activity is in front.");
            bool down = OnMain(() => activity.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, 0, Android.Views.MotionEventActions.Down, x, y, 0)));
            bool up = OnMain(() => activity.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, 100, Android.Views.MotionEventActions.Up, x, y, 0)));
            return down || up ? null : "nothing took the touch at " + x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The shown view named NAME: by AutomationId, x:Name, then its text (the page laid out first).</summary>
        private static VisualElement FindNamed(string name)
        {
            var page = CurrentPage();
            FormsPlatform.Current.LayOutScreen();
            int nth = Nth(ref name);
            var elements = Flatten(page).OfType<VisualElement>().ToList();
            VisualElement target = elements.Where(e => Same(e.AutomationId, name) || Same(e.StyleId, name)).Skip(nth - 1).FirstOrDefault();
            if (target == null && nth == 1)
            {
                try { target = page.FindByName<VisualElement>(name); }
                catch (Exception) { }
                if (target != null && !elements.Contains(target)) target = null;
            }
            return target ?? elements.Where(e => Same(TextOf(e), name) || e is ImageButton b && b.Source is FileImageSource f && Same(f.File, name)).Skip(nth - 1).FirstOrDefault();
        }

        /// <summary>"NAME [left|right|up|down]": the direction at the end (left without one).</summary>
        private static (string name, SwipeDirection direction) SplitDirection(string text)
        {
            int space = text.LastIndexOf(' ');
            if (space > 0 && Enum.TryParse(text.Substring(space + 1), true, out SwipeDirection direction)) return (Unquote(text.Substring(0, space)), direction);
            return (text, SwipeDirection.Left);
        }

        /// <summary>`swipe NAME [DIRECTION]`: the nearest view (the named one or a parent) that takes that swipe gets it.</summary>
        private static string Swipe(string name, SwipeDirection direction)
        {
            var page = CurrentPage();
            for (Element target = FindNamed(name); target != null && !(target is Page); target = target.Parent)
            {
                if (!(target is View view)) continue;
                var swipes = view.GestureRecognizers.OfType<SwipeGestureRecognizer>().Where(r => r.Direction.HasFlag(direction)).ToList();
                if (swipes.Count == 0) continue;
                foreach (var swipe in swipes) swipe.SendSwiped(view, direction);
                return null;
            }
            return "nothing to swipe " + direction.ToString().ToLowerInvariant() + ": " + name;
        }

        /// <summary>`bounds NAME`: where the view is on the screen, in pixels.</summary>
        private static string Bounds(string name)
        {
            var target = FindNamed(name);
            if (target == null) return "nothing named " + name;
            var r = FormsPlatform.BoundsOnScreen(target);
            return string.Join(" ", new[] { r.X, r.Y, r.Width, r.Height }.Select(v => Math.Round(v).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>The centre (screen pixels) of the view named NAME: by AutomationId, x:Name, then its text.</summary>
        private static (string error, (float x, float y) point) CentreOf(string name)
        {
            var target = FindNamed(name);
            if (target == null) return ("nothing named " + name, default);
            var bounds = FormsPlatform.BoundsOnScreen(target);
            if (bounds.Width <= 0 || bounds.Height <= 0) return (name + " has no size on the screen", default);
            var screen = Xamarin.Forms.Device.Info.PixelScreenSize;
            if (bounds.Center.Y < 0 || bounds.Center.Y >= screen.Height || bounds.Center.X < 0 || bounds.Center.X >= screen.Width)
            {
                // Off the screen: the scroll view that holds it scrolls it into view, as a finger would.
                for (var parent = target.Parent; parent != null && !(parent is Page); parent = parent.Parent)
                {
                    if (!(parent is ScrollView scroll)) continue;
                    var scrollBounds = FormsPlatform.BoundsOnScreen(scroll);
                    double density = Xamarin.Forms.Device.Info.ScalingFactor;
                    double dy = (bounds.Center.Y - (scrollBounds.Y + scrollBounds.Height / 2)) / density;
                    double dx = (bounds.Center.X - (scrollBounds.X + scrollBounds.Width / 2)) / density;
                    double maxY = Math.Max(0, scroll.ContentSize.Height - scroll.Height), maxX = Math.Max(0, scroll.ContentSize.Width - scroll.Width);
                    ((IScrollViewController)scroll).SetScrolledPosition(Math.Clamp(scroll.ScrollX + dx, 0, maxX), Math.Clamp(scroll.ScrollY + dy, 0, maxY));
                    bounds = FormsPlatform.BoundsOnScreen(target);
                    break;
                }
            }
            if (bounds.Center.Y < 0 || bounds.Center.Y >= screen.Height || bounds.Center.X < 0 || bounds.Center.X >= screen.Width)
                return (name + " is off the screen", default);
            return (null, ((float)bounds.Center.X, (float)bounds.Center.Y));
        }

        private static bool TapListItem(ListView listView, string text)
        {
            int index = 0;
            if (listView.IsGroupingEnabled)
            {
                int groupIndex = 0;
                foreach (var group in listView.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
                {
                    int inGroup = 0;
                    foreach (var item in (group as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                    {
                        if (RowMatches(item, listView.ItemTemplate, text))
                        {
                            listView.SelectedItem = item;
                            try { listView.NotifyRowTapped(groupIndex, inGroup, null); }
                            catch (Exception) { }
                            return true;
                        }
                        inGroup++;
                    }
                    groupIndex++;
                }
                return false;
            }
            foreach (var item in listView.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                if (RowMatches(item, listView.ItemTemplate, text))
                {
                    listView.SelectedItem = item;
                    try { listView.NotifyRowTapped(index, null); }
                    catch (Exception) { }
                    return true;
                }
                index++;
            }
            return false;
        }

        private static bool TapCollectionItem(CollectionView view, string text)
        {
            var items = view.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
            if (view.IsGrouped) items = items.SelectMany(g => (g as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>()).ToList();
            foreach (var item in items)
            {
                if (!RowMatches(item, view.ItemTemplate, text)) continue;
                view.SelectedItem = item;
                if (view.SelectionChangedCommand?.CanExecute(view.SelectionChangedCommandParameter) == true)
                    view.SelectionChangedCommand.Execute(view.SelectionChangedCommandParameter);
                return true;
            }
            return false;
        }

        private static bool RowMatches(object item, DataTemplate template, string text)
        {
            if (Same(item?.ToString(), text)) return true;
            if (template == null) return false;
            var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, null) : template).CreateContent();
            if (content is TextCell textCell) { textCell.BindingContext = item; return Same(textCell.Text, text); }
            var root = content is ViewCell cell ? cell.View : content as Element;
            if (root == null) return false;
            root.BindingContext = item;
            return Texts(root).Any(t => Same(t, text));
        }

        /// <summary>The input named NAME: by AutomationId, x:Name, placeholder/title, or the label just before it.</summary>
        private static Element FindInput(Page page, string name, Func<Element, bool> isInput)
        {
            // NAME#N: the N-th input that answers to NAME (rows of a list repeat their names).
            int nth = Nth(ref name);
            Element Pick(IEnumerable<Element> found) => found.Skip(nth - 1).FirstOrDefault();
            var elements = Flatten(page).ToList();
            var byId = Pick(elements.Where(e => isInput(e) && (Same(e.AutomationId, name) || Same(e.StyleId, name))));
            if (byId != null) return byId;
            try
            {
                if (nth == 1 && page.FindByName<Element>(name) is Element byName && isInput(byName)) return byName;
            }
            catch (Exception) { }
            var byPlaceholder = Pick(elements.Where(e => isInput(e) && (Same((e as InputView as Entry)?.Placeholder, name) || Same((e as Editor)?.Placeholder, name)
                || Same((e as Picker)?.Title, name) || Same((e as SearchBar)?.Placeholder, name))));
            if (byPlaceholder != null) return byPlaceholder;
            string lastLabel = null;
            var byLabel = new List<Element>();
            foreach (var element in elements)
            {
                if (element is Label label) lastLabel = TextOf(label);
                else if (isInput(element) && Same(lastLabel, name)) byLabel.Add(element);
            }
            if (byLabel.Count >= nth) return byLabel[nth - 1];
            var inputs = elements.Where(isInput).ToList();
            return inputs.Count == 1 && string.Equals(name, "-", StringComparison.Ordinal) ? inputs[0] : null;
        }

        /// <summary>Takes a trailing "#N" off the name: which of the views with that name (1 without it).</summary>
        private static int Nth(ref string name)
        {
            int hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), NumberStyles.None, CultureInfo.InvariantCulture, out int n) && n >= 1)
            {
                name = name.Substring(0, hash);
                return n;
            }
            return 1;
        }

        private static string Enter(string name, string text)
        {
            var page = CurrentPage();
            var input = FindInput(page, name, e => e is Entry || e is Editor || e is SearchBar || e.GetType().Name == "RadChat");
            switch (input)
            {
                case Entry entry:
                    entry.Focus();
                    entry.Text = text;
                    return null;
                case Editor editor:
                    editor.Focus();
                    editor.Text = text;
                    return null;
                case SearchBar searchBar:
                    searchBar.Text = text;
                    ((ISearchBarController)searchBar).OnSearchButtonPressed();
                    return null;
                case null:
                    return "no input named " + name;
                default:
                    // A chat: the message goes out through its send command.
                    var type = input.GetType();
                    type.GetProperty("Message")?.SetValue(input, text);
                    // What the chat's own Send runs (the bound SendMessageCommand with the message), else that command.
                    var send = (type.GetProperty("ActualSendMessageCommand") ?? type.GetProperty("SendMessageCommand"))?.GetValue(input) as ICommand;
                    if (send?.CanExecute(null) == true) send.Execute(null);
                    return null;
            }
        }

        private static string Pick(string name, string itemText)
        {
            var page = CurrentPage();
            var input = FindInput(page, name, e => e is Picker || e is DatePicker || e is TimePicker || e is Switch || e is CheckBox || e.GetType().Name == "RadPicker");
            switch (input)
            {
                case Picker picker:
                    var items = picker.ItemsSource != null ? picker.ItemsSource.Cast<object>().ToList() : picker.Items.Cast<object>().ToList();
                    int index = items.FindIndex(i => Same(DisplayOf(picker, i), itemText));
                    if (index < 0) return "no item " + itemText + " in " + name;
                    picker.SelectedIndex = index;
                    return null;
                case DatePicker datePicker:
                    datePicker.Date = DateTime.Parse(itemText, CultureInfo.InvariantCulture);
                    return null;
                case TimePicker timePicker:
                    timePicker.Time = TimeSpan.Parse(itemText, CultureInfo.InvariantCulture);
                    return null;
                case Switch @switch:
                    @switch.IsToggled = Same(itemText, "on") || Same(itemText, "true");
                    return null;
                case CheckBox checkBox:
                    checkBox.IsChecked = Same(itemText, "checked") || Same(itemText, "on") || Same(itemText, "true");
                    return null;
                case null:
                    return "no picker named " + name;
                default:
                    // A Telerik picker: open its list with ToggleCommand, then tap the item.
                    var toggle = input.GetType().GetProperty("ToggleCommand")?.GetValue(input) as ICommand;
                    toggle?.Execute(true);
                    foreach (var element in Flatten(input))
                    {
                        if (!Same(TextOf(element), itemText)) continue;
                        for (var target = element; target != null && target != input.Parent; target = target.Parent)
                        {
                            var recognizer = (target as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                            if (recognizer != null) { recognizer.SendTapped((View)target); return null; }
                        }
                    }
                    var source = input.GetType().GetProperty("ItemsSource")?.GetValue(input) as IEnumerable;
                    var match = source?.Cast<object>().FirstOrDefault(i => Same(i?.ToString(), itemText));
                    if (match == null) return "no item " + itemText + " in " + name;
                    input.GetType().GetProperty("SelectedItem")?.SetValue(input, match);
                    toggle?.Execute(false);
                    return null;
            }
        }
    }
}
