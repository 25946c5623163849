// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.DataControls.RadListView (assembly
// Telerik.XamarinForms.DataControls). It shows the ItemsSource items that pass every filter descriptor, in
// the order of the sort descriptors, each made from ItemTemplate with the item as binding context, in one
// column or in the grid of a ListViewGridLayout. A tap on an item selects it (SelectionMode Single) and runs
// the ItemTap user commands with an ItemTapCommandContext; a swipe shows the item's swipe content until
// EndItemSwipe; a pull (the RefreshView) raises RefreshRequested until EndRefresh. With a group descriptor the
// items come in groups of the same key, each after its header (GroupHeaderTemplate, bound to a GroupHeaderContext).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using SelectionMode = Telerik.XamarinForms.DataControls.ListView.SelectionMode;

namespace Telerik.XamarinForms.DataControls
{
    public class PullToRefreshRequestedEventArgs : EventArgs
    {
    }

    public class RadListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListView), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadListView), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty ItemSwipeContentTemplateProperty =
            BindableProperty.Create(nameof(ItemSwipeContentTemplate), typeof(DataTemplate), typeof(RadListView), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty SelectedItemStyleProperty =
            BindableProperty.Create(nameof(SelectedItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null, propertyChanged: OnLookChanged);

        /// <summary>
        /// PressedItemStyle is stored but never applied to an item here, unlike RadListView, which
        /// shows this style on an item while it is pressed.
        /// </summary>
        public static readonly BindableProperty PressedItemStyleProperty =
            BindableProperty.Create(nameof(PressedItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null);

        public static readonly BindableProperty LayoutDefinitionProperty =
            BindableProperty.Create(nameof(LayoutDefinition), typeof(ListViewLayoutBase), typeof(RadListView), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(RadListView), SelectionMode.Single, propertyChanged: OnSelectionModeChanged);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadListView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty IsItemSwipeEnabledProperty =
            BindableProperty.Create(nameof(IsItemSwipeEnabled), typeof(bool), typeof(RadListView), false);

        public static readonly BindableProperty SwipeOffsetProperty =
            BindableProperty.Create(nameof(SwipeOffset), typeof(Thickness), typeof(RadListView), default(Thickness));

        /// <summary>
        /// SwipeThreshold is stored but never read here, so any recognised swipe opens the swipe
        /// content; in RadListView it is the distance a swipe must travel before the item is
        /// swiped.
        /// </summary>
        public static readonly BindableProperty SwipeThresholdProperty =
            BindableProperty.Create(nameof(SwipeThreshold), typeof(double), typeof(RadListView), 0d);

        public static readonly BindableProperty IsPullToRefreshEnabledProperty =
            BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(RadListView), false);

        public static readonly BindableProperty IsScrollingEnabledProperty =
            BindableProperty.Create(nameof(IsScrollingEnabled), typeof(bool), typeof(RadListView), true, propertyChanged: OnScrollingChanged);

        public static readonly BindableProperty FilterDescriptorsProperty =
            BindableProperty.Create(nameof(FilterDescriptors), typeof(ObservableCollection<FilterDescriptorBase>), typeof(RadListView), null,
                propertyChanged: OnDescriptorsChanged, defaultValueCreator: b => new ObservableCollection<FilterDescriptorBase>());

        public static readonly BindableProperty SortDescriptorsProperty =
            BindableProperty.Create(nameof(SortDescriptors), typeof(ObservableCollection<SortDescriptorBase>), typeof(RadListView), null,
                propertyChanged: OnDescriptorsChanged, defaultValueCreator: b => new ObservableCollection<SortDescriptorBase>());

        public static readonly BindableProperty GroupDescriptorsProperty =
            BindableProperty.Create(nameof(GroupDescriptors), typeof(ObservableCollection<GroupDescriptorBase>), typeof(RadListView), null,
                propertyChanged: OnDescriptorsChanged, defaultValueCreator: b => new ObservableCollection<GroupDescriptorBase>());

        public static readonly BindableProperty GroupHeaderTemplateProperty =
            BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(RadListView), null, propertyChanged: OnLookChanged);

        private readonly ScrollView scrollView = new ScrollView();
        private readonly RefreshView refreshView = new RefreshView();
        private readonly List<RealizedItem> realized = new List<RealizedItem>();
        private INotifyCollectionChanged observedSource;
        private ObservableCollection<FilterDescriptorBase> observedFilters;
        private ObservableCollection<SortDescriptorBase> observedSorts;
        private ObservableCollection<GroupDescriptorBase> observedGroups;

        public RadListView()
        {
            Commands = new ObservableCollection<ListViewCommand>();
            Commands.CollectionChanged += OnCommandsChanged;
            refreshView.Content = scrollView;
            // A disabled RefreshView would disable the list's rows too, so a pull is refused here instead.
            refreshView.Refreshing += (s, e) =>
            {
                if (IsPullToRefreshEnabled) RefreshRequested?.Invoke(this, new PullToRefreshRequestedEventArgs());
                else refreshView.IsRefreshing = false;
            };
            Content = refreshView;
            ObserveDescriptors();
            Rebuild();
        }

        /// <summary>Raised when the user pulls the list down to refresh it (IsPullToRefreshEnabled).</summary>
        public event EventHandler<PullToRefreshRequestedEventArgs> RefreshRequested;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>The content revealed beside an item that the user swipes.</summary>
        public DataTemplate ItemSwipeContentTemplate
        {
            get => (DataTemplate)GetValue(ItemSwipeContentTemplateProperty);
            set => SetValue(ItemSwipeContentTemplateProperty, value);
        }

        public ListViewItemStyle ItemStyle
        {
            get => (ListViewItemStyle)GetValue(ItemStyleProperty);
            set => SetValue(ItemStyleProperty, value);
        }

        public ListViewItemStyle SelectedItemStyle
        {
            get => (ListViewItemStyle)GetValue(SelectedItemStyleProperty);
            set => SetValue(SelectedItemStyleProperty, value);
        }

        /// <summary>The look of an item while the finger is down on it.</summary>
        public ListViewItemStyle PressedItemStyle
        {
            get => (ListViewItemStyle)GetValue(PressedItemStyleProperty);
            set => SetValue(PressedItemStyleProperty, value);
        }

        public ListViewLayoutBase LayoutDefinition
        {
            get => (ListViewLayoutBase)GetValue(LayoutDefinitionProperty);
            set => SetValue(LayoutDefinitionProperty, value);
        }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsItemSwipeEnabled
        {
            get => (bool)GetValue(IsItemSwipeEnabledProperty);
            set => SetValue(IsItemSwipeEnabledProperty, value);
        }

        /// <summary>The room the swipe content takes (left when swiped right, right when swiped left).</summary>
        public Thickness SwipeOffset
        {
            get => (Thickness)GetValue(SwipeOffsetProperty);
            set => SetValue(SwipeOffsetProperty, value);
        }

        public double SwipeThreshold
        {
            get => (double)GetValue(SwipeThresholdProperty);
            set => SetValue(SwipeThresholdProperty, value);
        }

        public bool IsPullToRefreshEnabled
        {
            get => (bool)GetValue(IsPullToRefreshEnabledProperty);
            set => SetValue(IsPullToRefreshEnabledProperty, value);
        }

        public bool IsScrollingEnabled
        {
            get => (bool)GetValue(IsScrollingEnabledProperty);
            set => SetValue(IsScrollingEnabledProperty, value);
        }

        public ObservableCollection<FilterDescriptorBase> FilterDescriptors
        {
            get => (ObservableCollection<FilterDescriptorBase>)GetValue(FilterDescriptorsProperty);
            set => SetValue(FilterDescriptorsProperty, value);
        }

        public ObservableCollection<SortDescriptorBase> SortDescriptors
        {
            get => (ObservableCollection<SortDescriptorBase>)GetValue(SortDescriptorsProperty);
            set => SetValue(SortDescriptorsProperty, value);
        }

        public ObservableCollection<GroupDescriptorBase> GroupDescriptors
        {
            get => (ObservableCollection<GroupDescriptorBase>)GetValue(GroupDescriptorsProperty);
            set => SetValue(GroupDescriptorsProperty, value);
        }

        public DataTemplate GroupHeaderTemplate
        {
            get => (DataTemplate)GetValue(GroupHeaderTemplateProperty);
            set => SetValue(GroupHeaderTemplateProperty, value);
        }

        public ObservableCollection<ListViewCommand> Commands { get; }

        /// <summary>Ends the refresh that a pull started.</summary>
        public void EndRefresh()
        {
            refreshView.IsRefreshing = false;
        }

        /// <summary>Ends the refresh that a pull started; shouldAnimate only matters on a device.</summary>
        public void EndRefresh(bool shouldAnimate)
        {
            EndRefresh();
        }

        /// <summary>Closes any swiped item; isAnimated only matters on a device.</summary>
        public void EndItemSwipe(bool isAnimated)
        {
            foreach (RealizedItem item in realized)
            {
                item.SetSwiped(false, 0);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (ListViewCommand command in Commands)
            {
                SetInheritedBindingContext(command, BindingContext);
            }
        }

        private void OnCommandsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ListViewCommand command in e.NewItems)
                {
                    SetInheritedBindingContext(command, BindingContext);
                }
            }
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (RadListView)bindable;
            if (list.observedSource != null)
            {
                list.observedSource.CollectionChanged -= list.OnSourceCollectionChanged;
            }
            list.observedSource = newValue as INotifyCollectionChanged;
            if (list.observedSource != null)
            {
                list.observedSource.CollectionChanged += list.OnSourceCollectionChanged;
            }
            list.Rebuild();
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadListView)bindable).Rebuild();
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            foreach (RealizedItem item in ((RadListView)bindable).realized)
            {
                item.ApplyStyle();
            }
        }

        private static void OnSelectionModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (RadListView)bindable;
            if ((SelectionMode)newValue == SelectionMode.None)
            {
                list.SelectedItem = null;
            }
        }

        private static void OnScrollingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadListView)bindable).scrollView.Orientation = (bool)newValue ? ScrollOrientation.Vertical : ScrollOrientation.Neither;
        }

        private static void OnDescriptorsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (RadListView)bindable;
            list.ObserveDescriptors();
            list.Rebuild();
        }

        private void ObserveDescriptors()
        {
            if (observedFilters != null)
            {
                observedFilters.CollectionChanged -= OnDescriptorCollectionChanged;
                foreach (FilterDescriptorBase filter in observedFilters)
                {
                    filter.PropertyChanged -= OnDescriptorPropertyChanged;
                }
            }
            if (observedSorts != null)
            {
                observedSorts.CollectionChanged -= OnDescriptorCollectionChanged;
                foreach (SortDescriptorBase sort in observedSorts)
                {
                    sort.PropertyChanged -= OnDescriptorPropertyChanged;
                }
            }
            if (observedGroups != null)
            {
                observedGroups.CollectionChanged -= OnDescriptorCollectionChanged;
            }
            observedFilters = FilterDescriptors;
            observedSorts = SortDescriptors;
            observedGroups = GroupDescriptors;
            if (observedGroups != null)
            {
                observedGroups.CollectionChanged += OnDescriptorCollectionChanged;
            }
            if (observedFilters != null)
            {
                observedFilters.CollectionChanged += OnDescriptorCollectionChanged;
                foreach (FilterDescriptorBase filter in observedFilters)
                {
                    filter.PropertyChanged += OnDescriptorPropertyChanged;
                }
            }
            if (observedSorts != null)
            {
                observedSorts.CollectionChanged += OnDescriptorCollectionChanged;
                foreach (SortDescriptorBase sort in observedSorts)
                {
                    sort.PropertyChanged += OnDescriptorPropertyChanged;
                }
            }
        }

        private void OnDescriptorCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Clear() gives no OldItems, so every descriptor is observed afresh.
            ObserveDescriptors();
            Rebuild();
        }

        private void OnDescriptorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Rebuild();
        }

        /// <summary>The items that pass every filter, in the order of the sort descriptors.</summary>
        private List<object> GetShownItems()
        {
            IEnumerable<object> items = ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
            if (FilterDescriptors != null)
            {
                foreach (FilterDescriptorBase filter in FilterDescriptors.ToList())
                {
                    items = items.Where(filter.PassesFilter);
                }
            }
            IOrderedEnumerable<object> ordered = null;
            if (SortDescriptors != null)
            {
                foreach (SortDescriptorBase sort in SortDescriptors.ToList())
                {
                    Func<object, object> key = sort.GetKey;
                    bool descending = sort.SortOrder == SortOrder.Descending;
                    IComparer<object> comparer = Comparer<object>.Default;
                    if (ordered == null)
                    {
                        ordered = descending ? items.OrderByDescending(key, comparer) : items.OrderBy(key, comparer);
                    }
                    else
                    {
                        ordered = descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer);
                    }
                }
            }
            return (ordered ?? items).ToList();
        }

        /// <summary>
        /// Every change (source, descriptor, template, style or layout) drops all item views and
        /// creates one for each shown item at once. RadListView instead virtualizes its items,
        /// realizing only those in view and updating the ones that a change touches.
        /// </summary>
        private void Rebuild()
        {
            realized.Clear();
            List<object> items = GetShownItems();
            ListViewLayoutBase layout = LayoutDefinition;
            Layout<View> panel;
            var grid = layout as ListViewGridLayout;
            int span = grid != null ? Math.Max(1, grid.SpanCount) : 1;
            if (grid != null)
            {
                var itemsGrid = new Grid { ColumnSpacing = grid.HorizontalItemSpacing, RowSpacing = grid.VerticalItemSpacing };
                for (int column = 0; column < span; column++)
                {
                    itemsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                }
                panel = itemsGrid;
            }
            else
            {
                panel = new StackLayout { Spacing = layout?.VerticalItemSpacing ?? 0 };
            }
            // Only the first group descriptor is used here, so the groups are one level deep.
            // RadListView nests a level of groups for each descriptor, and
            // GroupHeaderContext.Level gives a header's depth.
            GroupDescriptorBase group = GroupDescriptors?.FirstOrDefault();
            if (group != null)
            {
                // Groups in the order their keys first appear, each header before its items.
                var groups = items.GroupBy(group.GetKey).ToList();
                var withHeaders = new StackLayout { Spacing = 0 };
                foreach (var groupItems in groups)
                {
                    // Every header gets level 0 and an IsExpanded that is always true, so a
                    // group's items always show here; in RadListView a tap on a group header
                    // collapses or expands that group.
                    var context = new GroupHeaderContext(groupItems.Key, 0);
                    View header = GroupHeaderTemplate != null ? CreateView(GroupHeaderTemplate, context, this, out _) : new Label { Text = context.ToString() };
                    header.BindingContext = context;
                    withHeaders.Children.Add(header);
                    var groupPanel = new StackLayout { Spacing = panel is StackLayout stack ? stack.Spacing : 0 };
                    foreach (object item in groupItems)
                    {
                        var realizedItem = new RealizedItem(this, item);
                        realized.Add(realizedItem);
                        if (layout != null && layout.ItemLength >= 0)
                        {
                            realizedItem.Container.HeightRequest = layout.ItemLength;
                        }
                        groupPanel.Children.Add(realizedItem.Container);
                    }
                    withHeaders.Children.Add(groupPanel);
                }
                scrollView.Content = withHeaders;
                return;
            }
            for (int index = 0; index < items.Count; index++)
            {
                var item = new RealizedItem(this, items[index]);
                realized.Add(item);
                if (layout != null && layout.ItemLength >= 0)
                {
                    item.Container.HeightRequest = layout.ItemLength;
                }
                if (panel is Grid itemsGrid)
                {
                    Grid.SetColumn(item.Container, index % span);
                    Grid.SetRow(item.Container, index / span);
                }
                panel.Children.Add(item.Container);
            }
            scrollView.Content = panel;
        }

        private void OnItemTapped(object item)
        {
            // SelectionMode Multiple acts like Single here, and a tap replaces SelectedItem;
            // RadListView in Multiple mode keeps every selected item in its SelectedItems
            // collection.
            if (SelectionMode != SelectionMode.None)
            {
                SelectedItem = item;
            }
            var context = new ItemTapCommandContext { Item = item };
            foreach (ListViewUserCommand command in Commands.OfType<ListViewUserCommand>().Where(c => c.Id == CommandId.ItemTap).ToList())
            {
                if (command.Command != null && command.Command.CanExecute(context))
                {
                    command.Command.Execute(context);
                }
            }
        }

        /// <summary>Makes the view of an item from a template; content is what the template created (kept alive with the view).</summary>
        private static View CreateView(DataTemplate template, object item, BindableObject container, out object content)
        {
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, container);
            }
            content = template?.CreateContent();
            switch (content)
            {
                case ListViewTemplateCell cell:
                    cell.BindingContext = item;
                    return cell.View;
                case ViewCell viewCell:
                    viewCell.BindingContext = item;
                    return viewCell.View;
                case View view:
                    return view;
                default:
                    return new Label { Text = item?.ToString() };
            }
        }

        /// <summary>The views of one shown item: its content, its swipe content and its style borders.</summary>
        private sealed class RealizedItem
        {
            private readonly RadListView owner;
            private readonly ContentView contentHost = new ContentView();
            private readonly ContentView swipeHost = new ContentView { IsVisible = false };
            private readonly BoxView topBorder = new BoxView();
            private readonly BoxView bottomBorder = new BoxView();
            private readonly object itemContent;
            private object swipeContent;

            public RealizedItem(RadListView owner, object item)
            {
                this.owner = owner;
                Item = item;
                Container = new StackLayout { Spacing = 0, BindingContext = item };
                contentHost.Content = CreateView(owner.ItemTemplate, item, owner, out itemContent);
                var row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0, Children = { swipeHost, contentHost } };
                contentHost.HorizontalOptions = LayoutOptions.FillAndExpand;
                Container.Children.Add(topBorder);
                Container.Children.Add(row);
                Container.Children.Add(bottomBorder);
                contentHost.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => owner.OnItemTapped(Item)) });
                var swipeLeft = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
                swipeLeft.Swiped += (s, e) => OnSwiped(-1);
                var swipeRight = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
                swipeRight.Swiped += (s, e) => OnSwiped(1);
                contentHost.GestureRecognizers.Add(swipeLeft);
                contentHost.GestureRecognizers.Add(swipeRight);
                ApplyStyle();
            }

            public object Item { get; }

            public StackLayout Container { get; }

            private void OnSwiped(int direction)
            {
                if (!owner.IsItemSwipeEnabled || owner.ItemSwipeContentTemplate == null)
                {
                    return;
                }
                // With a SwipeOffset set, an item only moves to a side that has room.
                Thickness offset = owner.SwipeOffset;
                if (offset != default(Thickness) && (direction >= 0 ? offset.Left : offset.Right) <= 0)
                {
                    return;
                }
                owner.EndItemSwipe(false);
                SetSwiped(true, direction);
            }

            /// <summary>Shows the swipe content on the side the item moved away from (direction 1 = right), or hides it.</summary>
            public void SetSwiped(bool swiped, int direction)
            {
                if (swiped && swipeHost.Content == null)
                {
                    swipeHost.Content = CreateView(owner.ItemSwipeContentTemplate, Item, owner, out swipeContent);
                }
                var row = (StackLayout)contentHost.Parent;
                row.Children.Remove(swipeHost);
                row.Children.Insert(direction >= 0 ? 0 : row.Children.Count, swipeHost);
                Thickness offset = owner.SwipeOffset;
                swipeHost.WidthRequest = direction >= 0 ? offset.Left : offset.Right;
                swipeHost.IsVisible = swiped;
            }

            public void ApplyStyle()
            {
                // Equals compares the selected item with this row's item, so with duplicate equal
                // items in the source, every one of them takes SelectedItemStyle. For example,
                // with a ListViewItemStyle whose BorderWidth is 0, neither border shows whatever
                // BorderLocation says.
                ListViewItemStyle style = owner.SelectionMode != SelectionMode.None && owner.SelectedItem != null && Equals(owner.SelectedItem, Item)
                    ? owner.SelectedItemStyle ?? owner.ItemStyle
                    : owner.ItemStyle;
                Container.BackgroundColor = style?.BackgroundColor ?? Color.Default;
                bool border = style != null && style.BorderWidth > 0;
                topBorder.IsVisible = border && (style.BorderLocation == Location.Top || style.BorderLocation == Location.All);
                bottomBorder.IsVisible = border && (style.BorderLocation == Location.Bottom || style.BorderLocation == Location.All);
                topBorder.HeightRequest = bottomBorder.HeightRequest = style?.BorderWidth ?? 0;
                topBorder.Color = bottomBorder.Color = style?.BorderColor ?? Color.Default;
            }
        }
    }
}
