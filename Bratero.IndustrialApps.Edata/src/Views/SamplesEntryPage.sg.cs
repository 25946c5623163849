/*
 * Builds the samples entry page body in code as a three-row grid: a header, a top panel with date,
 * search and comments, and the grouped measurement list, plus a loading overlay over all three
 * rows. BuildEntryTree assembles the tree and sets Content, and CreateMeasurementTemplate builds
 * each measurement row, with RowButton and HeaderButton making the buttons. Most controls bind by
 * path to the inherited BindingContext. Controls inside rows reach page commands through bindings
 * whose source is the page, with paths starting "BindingContext.". Entry, picker and search events
 * call SamplesEntryPageViewModel commands directly through EntryViewModel, passing the row's
 * ContextPointAndMeasurement from Item. While BindingContext is not that view model type,
 * EntryViewModel is null and those handlers do nothing.
 */
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Resources;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using CustomEditor = Bratero.IndustrialApps.Edata.CustomControls.Editor;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The readings entry tree of the samples entry page. SamplesEntryPage.xaml holds only the
    /// historical-readings list of another version, so the page body is built here: header with
    /// back, reload and save, the collection date, search, general and context point comments,
    /// and the measurements grouped by context point (value, option, comment, history and the
    /// RBI camera for each), with the loading overlay.
    /// </summary>
    public partial class SamplesEntryPage : ContentPage
    {
        /// <summary>
        /// Each call replaces Content with a new tree. Bindings fill in whenever BindingContext is
        /// set, and the event lambdas read the view model only when they fire, so the tree does not
        /// need the view model at build time.
        /// </summary>
        private void BuildEntryTree()
        {
            var root = new Grid { RowSpacing = 0 };
            // The header and top panel size to their content, and the Star row gives the list the
            // remaining height so it scrolls within it.
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var header = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10, 6) };
            // The header uses BlueDark in the light theme and DMineShaft in the dark one.
            header.SetAppThemeColor(BackgroundColorProperty, GetResourceColor("BlueDark"), GetResourceColor("DMineShaft"));
            header.Children.Add(HeaderButton(AppResources.btnBack_Title_Text, "BackCommand", "btnBack"));
            var title = new Label { TextColor = Color.White, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.StartAndExpand, LineBreakMode = LineBreakMode.TailTruncation };
            title.SetBinding(Label.TextProperty, "SelectedSiteTitle");
            header.Children.Add(title);
            // The reload button takes its text from the reload alert title resource. Its IsEnabled
            // follows EnableReload.
            var reload = HeaderButton(AppResources.dlgAlert_Title_ReloadAlert, "ReloadDataCommand", "btnReload");
            reload.SetBinding(IsEnabledProperty, "EnableReload");
            header.Children.Add(reload);
            header.Children.Add(HeaderButton(AppResources.txtSamplesEntryScreen_Save_Title, "SaveCommand", "btnSave"));
            root.Children.Add(header);

            var top = new StackLayout { Padding = new Thickness(10, 4), Spacing = 4 };
            var configuration = new Label { FontAttributes = FontAttributes.Bold };
            configuration.SetBinding(Label.TextProperty, "ConfigurationHeaderTitle");
            top.Children.Add(configuration);
            var date = new Label { AutomationId = "lblCollectionDate", FontSize = 12 };
            // "{0:g}" formats CollectionDate with the current culture's general short date and
            // short time pattern.
            date.SetBinding(Label.TextProperty, new Binding("CollectionDate", stringFormat: "{0:g}"));
            top.Children.Add(date);
            var search = new Entry { AutomationId = "txtSearchMeasurements", Placeholder = AppResources.txtSearchMeasurements };
            // The two-way binding keeps SearchMeasurementText in step with the box. Each text
            // change then runs FilterMeasurementReadingsCommand with no argument.
            search.SetBinding(Entry.TextProperty, "SearchMeasurementText", BindingMode.TwoWay);
            search.TextChanged += (sender, e) => EntryViewModel?.FilterMeasurementReadingsCommand.Execute();
            top.Children.Add(search);
            var generalCommentButton = new Button { AutomationId = "btnGeneralComment", Text = AppResources.txtGeneralComment };
            generalCommentButton.SetBinding(Button.CommandProperty, "GeneralCommentCommand");
            top.Children.Add(generalCommentButton);
            var generalComment = new CustomEditor { AutomationId = "txtGeneralComment", HeightRequest = 80, Placeholder = AppResources.txtAddComment };
            generalComment.SetBinding(Editor.TextProperty, "GeneralCommentText", BindingMode.TwoWay);
            generalComment.SetBinding(IsVisibleProperty, "IsGeneralCommentVisible");
            generalComment.SetBinding(CustomEditor.UnfocusedCommandProperty, "GeneralAnnotationUnFocusedCommand");
            // The parameter is the editor's own Text, so the unfocused command receives whatever
            // comment is typed at that moment.
            generalComment.SetBinding(CustomEditor.CommandParameterProperty, new Binding("Text", source: generalComment));
            top.Children.Add(generalComment);
            var contextPointComments = new StackLayout { Spacing = 2 };
            // This list shares IsGeneralCommentVisible with the general editor, so both appear and
            // hide together. It shows one CreateContextPointTemplate item per
            // MeasurementContextPoints entry.
            contextPointComments.SetBinding(IsVisibleProperty, "IsGeneralCommentVisible");
            contextPointComments.SetBinding(BindableLayout.ItemsSourceProperty, "MeasurementContextPoints");
            BindableLayout.SetItemTemplate(contextPointComments, CreateContextPointTemplate());
            top.Children.Add(contextPointComments);
            Grid.SetRow(top, 1);
            root.Children.Add(top);

            // Because IsGrouped is true, MeasurementsByContextPoints must yield groups. Each group
            // is enumerable over its measurements, and GroupTitle labels its header.
            var measurements = new CollectionView
            {
                AutomationId = "lstMeasurements",
                IsGrouped = true,
                GroupHeaderTemplate = new DataTemplate(() =>
                {
                    var groupTitle = new Label { FontAttributes = FontAttributes.Bold, Margin = new Thickness(10, 8, 10, 2) };
                    groupTitle.SetBinding(Label.TextProperty, "GroupTitle");
                    groupTitle.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("LNavyBlue"), GetResourceColor("LWhite"));
                    return groupTitle;
                }),
                ItemTemplate = new DataTemplate(CreateMeasurementTemplate),
                EmptyView = AppResources.txtNoMeasurements
            };
            measurements.SetBinding(ItemsView.ItemsSourceProperty, "MeasurementsByContextPoints");
            Grid.SetRow(measurements, 2);
            root.Children.Add(measurements);

            // The half-grey overlay at 0.75 alpha is added last and spans all three rows, so it
            // covers the whole page while IsLoading is true and shows LoadingMessage under the
            // indicator.
            var busy = new StackLayout { BackgroundColor = Color.FromRgba(0.5, 0.5, 0.5, 0.75), VerticalOptions = LayoutOptions.Fill };
            busy.Children.Add(new RadBusyIndicator { IsBusy = true, AnimationContentColor = GetResourceColor("BlueDark"), VerticalOptions = LayoutOptions.CenterAndExpand });
            var loading = new Label { HorizontalOptions = LayoutOptions.Center };
            loading.SetBinding(Label.TextProperty, "LoadingMessage");
            busy.Children.Add(loading);
            busy.SetBinding(IsVisibleProperty, "IsLoading");
            Grid.SetRowSpan(busy, 3);
            root.Children.Add(busy);

            Content = root;
        }

        /// <summary>
        /// One measurement: name and unit, the value (entry or option picker), its buttons, its
        /// comment and its last readings.
        /// </summary>
        private View CreateMeasurementTemplate()
        {
            var row = new Grid { Padding = new Thickness(10, 4), RowSpacing = 2 };
            // The Star weights split the width left after the Auto button column in a 45:35 ratio.
            // For example, 400 units left gives 225 for the name and 175 for the value.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.45, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The three Auto rows hold, in order, the value line, the comment editor and the
            // history list. Hidden rows collapse to nothing.
            for (int i = 0; i < 3; i++)
            {
                row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            var name = new Label { VerticalOptions = LayoutOptions.Center };
            // For example, MeasurementName "Flow" and Symbol "m3/h" give "Flow (m3/h)".
            name.SetBinding(Label.TextProperty, new MultiBinding
            {
                StringFormat = "{0} ({1})",
                Bindings = { new Binding("MeasurementName"), new Binding("Symbol") }
            });
            row.Children.Add(name);

            var value = new Entry { AutomationId = "txtReadingValue", Keyboard = Keyboard.Text };
            value.SetBinding(Entry.TextProperty, "ReadingValue", BindingMode.TwoWay);
            value.SetBinding(Entry.PlaceholderProperty, "Formula");
            // Focus, text and unfocus events each hand the row's item, from Item, to their own
            // view model command. Item gives null when the entry's context is not a
            // ContextPointAndMeasurement.
            value.Unfocused += (sender, e) => EntryViewModel?.MeasurementEntryUnFocusedCommand.Execute(Item(sender));
            value.Focused += (sender, e) => EntryViewModel?.MeasurementEntryFocusedCommand.Execute(Item(sender));
            value.TextChanged += (sender, e) => EntryViewModel?.MeasurementEntryTextChangeCommand.Execute(Item(sender));
            Grid.SetColumn(value, 1);
            row.Children.Add(value);

            // The picker starts hidden, and its trigger shows it when EdataMeasurementDataType is
            // MeasurementAsOption. The mirror trigger on the entry hides the entry in that case,
            // so only one of the two occupies column 1 in each row.
            var options = new RadPicker { AutomationId = "pickOption", IsVisible = false };
            options.SetBinding(RadPicker.ItemsSourceProperty, "Options");
            options.SetBinding(RadPicker.SelectedItemProperty, "SelectedOption", BindingMode.TwoWay);
            // A new option choice runs the same command as leaving the text entry, so both value
            // kinds are handled by one path.
            options.SelectionChanged += (sender, e) => EntryViewModel?.MeasurementEntryUnFocusedCommand.Execute(Item(sender));
            var isOption = new DataTrigger(typeof(RadPicker)) { Binding = new Binding("EdataMeasurementDataType"), Value = MeasurementDataType.MeasurementAsOption };
            isOption.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            options.Triggers.Add(isOption);
            var hideEntry = new DataTrigger(typeof(Entry)) { Binding = new Binding("EdataMeasurementDataType"), Value = MeasurementDataType.MeasurementAsOption };
            hideEntry.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            value.Triggers.Add(hideEntry);
            Grid.SetColumn(options, 1);
            row.Children.Add(options);

            var buttons = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 2 };
            // The comment button passes no visibility path and is always shown. History appears
            // only with HasHistoricalReadings, and the camera button only when IsRBI.
            buttons.Children.Add(RowButton(AppResources.txtAnnotation, "ToggleMeasurementCommentCommand", "btnComment", null));
            buttons.Children.Add(RowButton(AppResources.txtHistory, "ToggleHistoricalReadingsCommand", "btnHistory", "HasHistoricalReadings"));
            buttons.Children.Add(RowButton(AppResources.txtImage, "ToggleImageCaptureCommand", "btnCamera", "IsRBI"));
            Grid.SetColumn(buttons, 2);
            row.Children.Add(buttons);

            var comment = new CustomEditor { AutomationId = "txtMeasurementComment", HeightRequest = 70, Placeholder = AppResources.txtAddComment };
            comment.SetBinding(Editor.TextProperty, "Annotation", BindingMode.TwoWay);
            comment.SetBinding(IsVisibleProperty, "IsCommentVisible");
            // Inside a row the BindingContext is the measurement item. Using the page as source
            // with a "BindingContext." path reaches the page view model's command, and "." passes
            // the item as its parameter.
            comment.SetBinding(CustomEditor.UnfocusedCommandProperty, new Binding("BindingContext.MeasurementEntryUnFocusedCommand", source: this));
            comment.SetBinding(CustomEditor.CommandParameterProperty, ".");
            Grid.SetRow(comment, 1);
            Grid.SetColumnSpan(comment, 3);
            row.Children.Add(comment);

            var history = new StackLayout { Spacing = 0 };
            history.SetBinding(IsVisibleProperty, "IsHistoryVisible");
            history.SetBinding(BindableLayout.ItemsSourceProperty, "MeasurementReadings");
            BindableLayout.SetItemTemplate(history, new DataTemplate(() =>
            {
                var reading = new Label { FontSize = 12, Margin = new Thickness(22, 0, 0, 2) };
                reading.SetBinding(Label.TextProperty, new Binding(".", converter: new Converters.HistoricalReadingsConverter()));
                // Red when the reading lies outside its measurement's limits (the row's item).
                reading.SetBinding(Label.TextColorProperty, new MultiBinding { Converter = new Converters.LimitHistoryReadingColorConverter(), Bindings = { new Binding("ReadingValue"), new Binding("BindingContext", source: row) } });
                var tap = new TapGestureRecognizer();
                // Tapping a past reading sends that reading itself to the page's
                // HistoricalCommentViewCommand.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.HistoricalCommentViewCommand", source: this));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                reading.GestureRecognizers.Add(tap);
                return reading;
            }));
            Grid.SetRow(history, 2);
            Grid.SetColumnSpan(history, 3);
            row.Children.Add(history);

            return row;
        }

        /// <summary>
        /// The command resolves on the page's BindingContext while the parameter is the row's item.
        /// A null visiblePath adds no visibility binding, so that button stays visible.
        /// </summary>
        private Button RowButton(string text, string commandPath, string automationId, string visiblePath)
        {
            var button = new Button { Text = text, AutomationId = automationId, FontSize = 10, Padding = new Thickness(4, 0) };
            button.SetBinding(Button.CommandProperty, new Binding("BindingContext." + commandPath, source: this));
            button.SetBinding(Button.CommandParameterProperty, ".");
            if (visiblePath != null)
            {
                button.SetBinding(IsVisibleProperty, visiblePath);
            }
            return button;
        }

        private static Button HeaderButton(string text, string commandPath, string automationId)
        {
            var button = new Button { Text = text, AutomationId = automationId, TextColor = Color.White, BackgroundColor = Color.Transparent, FontSize = 12 };
            // Header buttons sit directly under the page and inherit its view model, so a plain
            // command path is enough.
            button.SetBinding(Button.CommandProperty, commandPath);
            return button;
        }

        /// <summary>
        /// The as-cast yields null instead of throwing when BindingContext is missing or of another
        /// type. The event handlers rely on this with their null-conditional calls.
        /// </summary>
        private Edata.ViewModel.PageViewModels.SamplesEntryPageViewModel EntryViewModel => BindingContext as Edata.ViewModel.PageViewModels.SamplesEntryPageViewModel;

        /// <summary>
        /// The cast to BindableObject throws for any other sender. A BindingContext that is not a
        /// ContextPointAndMeasurement gives null.
        /// </summary>
        private static ContextPointAndMeasurement Item(object sender) => ((BindableObject)sender).BindingContext as ContextPointAndMeasurement;
    }
}
