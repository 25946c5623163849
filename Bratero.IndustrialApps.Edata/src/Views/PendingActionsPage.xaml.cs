/*
 * Builds the page's whole visual tree in code. InitializeComponent first fills a page resource
 * dictionary with seven data templates, each driven by a loader whose parentValues (template,
 * dictionary, page) serve resource and name lookups later, when rows are built. It then pairs the
 * even and uneven templates into three selectors that feed the pending, completed and cancelled
 * collection views. Those views sit as tabs in a tab view, next to a log tree bound to EdataLogs.
 * The busy indicator and the tab view are bound to IsLoading and its negation, so they show in
 * turn.
 */
using Bratero.IndustrialApps.Edata.Converters;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Resources;
using Prism.Mvvm;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PendingActionsPage : ContentPage
    {
        /// <summary>
        /// Always set to this page itself inside InitializeComponent.
        /// </summary>
        private PendingActionsPage SyncActionsListPage;
        /// <summary>
        /// The Appearing handler selects this tab view's first item, and the BindingContextChanged
        /// handler reads treeView; both stay null until InitializeComponent runs.
        /// </summary>
        private RadTabView lstPendingSyncActions;
        private CollectionView collectionPendingSyncActions;
        private CollectionView collectionCompletedActions;
        private CollectionView collectionCancelledActions;
        private RadTreeView treeView;

        public PendingActionsPage()
        {
            InitializeComponent();

            // Handlers are attached after the layout is built so they never see the fields unset.
            this.BindingContextChanged += SyncActionsListPage_BindingContextChanged;
            this.Appearing += SyncActionsListPage_Appearing;
        }

        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            var unevenPendingSyncLoader = new UnevenPendingSyncTemplateLoader { root = this };
            var unevenPendingSyncTemplate = new DataTemplate(unevenPendingSyncLoader.LoadDataTemplate);
            unevenPendingSyncLoader.parentValues = new object[] { unevenPendingSyncTemplate, resources, this };
            resources.Add("UnevenPendingSyncTemplate", unevenPendingSyncTemplate);

            var evenPendingSyncLoader = new EvenPendingSyncTemplateLoader { root = this };
            var evenPendingSyncTemplate = new DataTemplate(evenPendingSyncLoader.LoadDataTemplate);
            evenPendingSyncLoader.parentValues = new object[] { evenPendingSyncTemplate, resources, this };
            resources.Add("EvenPendingSyncTemplate", evenPendingSyncTemplate);

            var unevenCompletedSyncLoader = new UnevenCompletedSyncTemplateLoader { root = this };
            var unevenCompletedSyncTemplate = new DataTemplate(unevenCompletedSyncLoader.LoadDataTemplate);
            unevenCompletedSyncLoader.parentValues = new object[] { unevenCompletedSyncTemplate, resources, this };
            resources.Add("UnevenCompletedSyncTemplate", unevenCompletedSyncTemplate);

            var evenCompletedSyncLoader = new EvenCompletedSyncTemplateLoader { root = this };
            var evenCompletedSyncTemplate = new DataTemplate(evenCompletedSyncLoader.LoadDataTemplate);
            evenCompletedSyncLoader.parentValues = new object[] { evenCompletedSyncTemplate, resources, this };
            resources.Add("EvenCompletedSyncTemplate", evenCompletedSyncTemplate);

            var unevenCancelledSyncLoader = new UnevenCancelledSyncTemplateLoader { root = this };
            var unevenCancelledSyncTemplate = new DataTemplate(unevenCancelledSyncLoader.LoadDataTemplate);
            unevenCancelledSyncLoader.parentValues = new object[] { unevenCancelledSyncTemplate, resources, this };
            resources.Add("UnevenCancelledSyncTemplate", unevenCancelledSyncTemplate);

            var evenCancelledSyncLoader = new EvenCancelledSyncTemplateLoader { root = this };
            var evenCancelledSyncTemplate = new DataTemplate(evenCancelledSyncLoader.LoadDataTemplate);
            evenCancelledSyncLoader.parentValues = new object[] { evenCancelledSyncTemplate, resources, this };
            resources.Add("EvenCancelledSyncTemplate", evenCancelledSyncTemplate);

            var edataLogLoader = new EdataLogDataTemplateLoader { root = this };
            var edataLogDataTemplate = new DataTemplate(edataLogLoader.LoadDataTemplate);
            edataLogLoader.parentValues = new object[] { edataLogDataTemplate, resources, this };
            resources.Add("EdataLogDataTemplate", edataLogDataTemplate);

            var alternateColorSelectorPendingSyncActions = new AlternateColorDataTemplateSelector
            {
                EvenTemplate = evenPendingSyncTemplate,
                UnevenTemplate = unevenPendingSyncTemplate
            };
            resources.Add("alternateColorSelectorPendingSyncActions", alternateColorSelectorPendingSyncActions);

            var alternateColorSelectorCompletedSyncActions = new AlternateColorDataTemplateSelector
            {
                EvenTemplate = evenCompletedSyncTemplate,
                UnevenTemplate = unevenCompletedSyncTemplate
            };
            resources.Add("alternateColorSelectorCompletedSyncActions", alternateColorSelectorCompletedSyncActions);

            var alternateColorSelectorCancelledSyncActions = new AlternateColorDataTemplateSelector
            {
                EvenTemplate = evenCancelledSyncTemplate,
                UnevenTemplate = unevenCancelledSyncTemplate
            };
            resources.Add("alternateColorSelectorCancelledSyncActions", alternateColorSelectorCancelledSyncActions);

            SyncActionsListPage = this;
            Resources = resources;

            ViewModelLocator.SetAutowireViewModel(this, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            this.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResource<Color>("LWhite"), GetResource<Color>("DBlack232323"));
            this.SetBinding(Page.TitleProperty, "Title");

            var mainGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40
            };
            Grid.SetRow(headerGrid, 0);
            headerGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResource<Color>("BlueDark"), GetResource<Color>("DMineShaft"));
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var backButtonGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            var backTapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            backTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "GoBackCommand");
            backButtonGrid.GestureRecognizers.Add(backTapGesture);

            var backImage = new Image
            {
                AutomationId = "imgBack",
                Source = GetResource<string>("imgLBack"),
                Margin = new Thickness(14, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            backButtonGrid.Children.Add(backImage);
            headerGrid.Children.Add(backButtonGrid);

            var headerLabel = new Label
            {
                AutomationId = "lblPendingActions",
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                Style = GetResource<Style>("labelHeaderStyle"),
                Text = AppResources.txtPendingSyncActions,
                TextColor = GetResource<Color>("White"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 14, 0)
            };
            Grid.SetRow(headerLabel, 0);
            Grid.SetColumn(headerLabel, 0);
            Grid.SetColumnSpan(headerLabel, 2);
            headerGrid.Children.Add(headerLabel);
            mainGrid.Children.Add(headerGrid);

            var contentGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            Grid.SetRow(contentGrid, 1);
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var busyIndicator = new RadBusyIndicator
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsBusy = true,
                AnimationContentColor = GetResource<Color>("BlueDark"),
                AnimationType = Telerik.XamarinForms.Primitives.AnimationType.Animation5,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(busyIndicator, 0);
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            contentGrid.Children.Add(busyIndicator);

            var actionsGrid = new Grid();
            Grid.SetRow(actionsGrid, 0);
            actionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            actionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var clearButton = new Button
            {
                Margin = new Thickness(12, 8, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = AppResources.txtClear,
                FontSize = 15
            };
            Grid.SetRow(clearButton, 0);
            Grid.SetColumn(clearButton, 0);
            clearButton.SetBinding(Button.CommandProperty, "ClearEdataLogsCommand");
            actionsGrid.Children.Add(clearButton);

            var exportButton = new Button
            {
                Margin = new Thickness(0, 8, 12, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = AppResources.txtExport,
                FontSize = 15
            };
            Grid.SetRow(exportButton, 0);
            Grid.SetColumn(exportButton, 1);
            exportButton.SetBinding(Button.CommandProperty, "ExportEdataLogsCommand");
            actionsGrid.Children.Add(exportButton);
            contentGrid.Children.Add(actionsGrid);

            lstPendingSyncActions = new RadTabView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeaderPosition = TabViewHeaderPosition.Top
            };
            Grid.SetRow(lstPendingSyncActions, 1);
            lstPendingSyncActions.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsLoading", converter: GetResource<IValueConverter>("caNegateBooleanConverter")));
            lstPendingSyncActions.SetValue(RadTabView.IsContentSwipingEnabledProperty, false);
            lstPendingSyncActions.SetValue(RadTabView.IsContentSwipingAnimationEnabledProperty, false);
            lstPendingSyncActions.SetValue(RadTabView.IsContentPreservedProperty, true);

            collectionPendingSyncActions = new CollectionView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = alternateColorSelectorPendingSyncActions
            };
            collectionPendingSyncActions.SetBinding(ItemsView.ItemsSourceProperty, "PendingSyncActions");
            lstPendingSyncActions.Items.Add(new TabViewItem
            {
                Header = CreateTabHeader(AppResources.txtPending),
                Content = collectionPendingSyncActions
            });

            collectionCompletedActions = new CollectionView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = alternateColorSelectorCompletedSyncActions
            };
            collectionCompletedActions.SetBinding(ItemsView.ItemsSourceProperty, "CompletedSyncActions");
            lstPendingSyncActions.Items.Add(new TabViewItem
            {
                Header = CreateTabHeader(AppResources.txtCompleted),
                Content = collectionCompletedActions
            });

            collectionCancelledActions = new CollectionView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = alternateColorSelectorCancelledSyncActions
            };
            collectionCancelledActions.SetBinding(ItemsView.ItemsSourceProperty, "CancelledSyncActions");
            lstPendingSyncActions.Items.Add(new TabViewItem
            {
                Header = CreateTabHeader(AppResources.txtCancelled),
                Content = collectionCancelledActions
            });

            var logsHeader = CreateTabHeader(AppResources.txtLogs);
            logsHeader.SetBinding(VisualElement.IsVisibleProperty, "IsLogsTabVisible");

            treeView = new RadTreeView();
            treeView.SetBinding(RadTreeView.ItemsSourceProperty, "EdataLogs");
            treeView.Descriptors.Add(new TreeViewDescriptor
            {
                DisplayMemberPath = "Hour",
                ItemsSourcePath = "Children",
                TargetType = typeof(EdataLog)
            });
            lstPendingSyncActions.Items.Add(new TabViewItem
            {
                Header = logsHeader,
                Content = treeView
            });

            contentGrid.Children.Add(lstPendingSyncActions);
            mainGrid.Children.Add(contentGrid);

            Content = mainGrid;
        }

        /// <summary>
        /// Every tab header shares this styling; only the text differs.
        /// </summary>
        private static TabViewHeaderItem CreateTabHeader(string text)
        {
            var header = new TabViewHeaderItem();
            header.SelectedColor = GetResource<Color>("BlueDark");
            header.SetValue(ToolbarItemBase.FontSizeProperty, 14d);
            header.SetValue(VisualElement.HeightRequestProperty, 50d);
            header.SetValue(ToolbarItemBase.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            header.SetValue(ToolbarItemBase.FontAttributesProperty, FontAttributes.Bold);
            header.SetAppThemeColor(ToolbarItemBase.TextColorProperty, GetResource<Color>("LShuttleGray"), GetResource<Color>("DMercury"));
            header.SetValue(ToolbarItemBase.TextProperty, text);
            return header;
        }

        private static T GetResource<T>(string key)
        {
            // Throws KeyNotFoundException if the key is missing from the application resources,
            // and InvalidCastException if the stored value is not a T, so every key used on this
            // page must exist at app level.
            return (T)Application.Current.Resources[key];
        }
    }
}
