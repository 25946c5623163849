// Stand-in for the user at the device: reads commands and acts on the screen of the running app.
//   screen              the current page: title, toolbar items, and each visible view with its text, value or items
//   tap TEXT            a button, toolbar item, cell, list item, tab header or tappable text with that text
//   enter NAME TEXT     types into an Entry/Editor (by AutomationId, x:Name, placeholder or the label before it);
//                       on a chat, sends the text as a message
//   pick NAME ITEM      chooses an item of a picker (Picker, Telerik RadPicker through its ToggleCommand), a date,
//                       or on/off of a switch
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
                            mOutput.WriteLine("? unknown command: " + verb + " (screen, tap, enter, pick, answer, back, pause, resume, wait, quit)");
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
                case ListView _:
                case CollectionView _:
                    return Array.Empty<Element>();
                case ContentView contentView when contentView.Content != null && !((IElementController)contentView).LogicalChildren.Contains(contentView.Content):
                    return new Element[] { contentView.Content };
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
            if (element is ListView listView) WriteItems(listView.ItemsSource, listView.ItemTemplate, next, sb);
            else if (element is CollectionView collection) WriteItems(collection.ItemsSource, collection.ItemTemplate, next, sb);
            else foreach (var child in Children(element)) Walk(child, next, sb);
        }

        private static void WriteItems(IEnumerable items, DataTemplate template, int depth, StringBuilder sb)
        {
            if (items == null) return;
            foreach (var item in items)
            {
                string text = item?.ToString();
                if (template != null)
                {
                    var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, null) : template).CreateContent();
                    Element root = content as Element;
                    if (content is ViewCell viewCell) root = viewCell.View;
                    if (content is TextCell textCell) { textCell.BindingContext = item; text = textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? string.Empty : " / " + textCell.Detail); root = null; }
                    if (root != null)
                    {
                        root.BindingContext = item;
                        text = string.Join(" | ", Texts(root).Where(t => !string.IsNullOrWhiteSpace(t)));
                    }
                }
                sb.Append(new string(' ', depth * 2)).AppendLine("- " + text);
            }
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
                    case Button button when Same(button.Text, text):
                        if (!button.IsEnabled) return "button " + text + " is disabled";
                        ((IButtonController)button).SendClicked();
                        return null;
                    case ImageButton imageButton when Same(imageButton.AutomationId, text) || imageButton.Source is FileImageSource f && Same(f.File, text):
                        ((IButtonController)imageButton).SendClicked();
                        return null;
                    case Switch @switch when Same(NameOf(@switch), text):
                        @switch.IsToggled = !@switch.IsToggled;
                        return null;
                    case CheckBox checkBox when Same(NameOf(checkBox), text):
                        checkBox.IsChecked = !checkBox.IsChecked;
                        return null;
                    case ListView listView:
                        if (TapListItem(listView, text)) return null;
                        break;
                    case CollectionView collectionView:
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
                    // The nearest view (itself or a parent) with a tap recognizer takes the tap.
                    for (var target = element; target != null && !(target is Page); target = target.Parent)
                    {
                        if (target is View view)
                        {
                            var recognizer = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                            if (recognizer != null)
                            {
                                recognizer.SendTapped(view);
                                return null;
                            }
                        }
                    }
                }
            }
            return "nothing to tap: " + text;
        }

        private static bool TapListItem(ListView listView, string text)
        {
            int index = 0;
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
            foreach (var item in view.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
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
            var elements = Flatten(page).ToList();
            var byId = elements.FirstOrDefault(e => isInput(e) && (Same(e.AutomationId, name) || Same(e.StyleId, name)));
            if (byId != null) return byId;
            try
            {
                if (page.FindByName<Element>(name) is Element byName && isInput(byName)) return byName;
            }
            catch (Exception) { }
            var byPlaceholder = elements.FirstOrDefault(e => isInput(e) && (Same((e as InputView as Entry)?.Placeholder, name) || Same((e as Editor)?.Placeholder, name)
                || Same((e as Picker)?.Title, name) || Same((e as SearchBar)?.Placeholder, name)));
            if (byPlaceholder != null) return byPlaceholder;
            string lastLabel = null;
            foreach (var element in elements)
            {
                if (element is Label label) lastLabel = TextOf(label);
                else if (isInput(element) && Same(lastLabel, name)) return element;
            }
            var inputs = elements.Where(isInput).ToList();
            return inputs.Count == 1 && string.Equals(name, "-", StringComparison.Ordinal) ? inputs[0] : null;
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
                    var send = type.GetProperty("SendMessageCommand")?.GetValue(input) as ICommand;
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
