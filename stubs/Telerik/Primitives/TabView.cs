// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Primitives.RadTabView, TabViewItem,
// TabViewHeaderItem, ToolbarItemBase and TabViewHeaderPosition (assembly Telerik.XamarinForms.Primitives).
// The tab view shows a strip of headers (top or bottom) and the content of the selected item; tapping a
// header selects its item, and a swipe on the content moves to the next or previous item when swiping is on.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum TabViewHeaderPosition
    {
        Top,
        Bottom
    }

    /// <summary>A view that shows a text with font settings.</summary>
    public class ToolbarItemBase : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ToolbarItemBase), null);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ToolbarItemBase), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(ToolbarItemBase), 14d);

        public static readonly BindableProperty FontAttributesProperty =
            BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(ToolbarItemBase), FontAttributes.None);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }
    }

    /// <summary>The header of one tab: its text, in SelectedColor while its tab is selected.</summary>
    public class TabViewHeaderItem : ToolbarItemBase
    {
        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(TabViewHeaderItem), Color.Default, propertyChanged: OnLookChanged);

        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabViewHeaderItem), false, propertyChanged: OnLookChanged);

        private readonly Label label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public TabViewHeaderItem()
        {
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
            Content = label;
            UpdateLook();
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        /// <summary>True while the tab of this header is the selected one (set by the tab view).</summary>
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TextColorProperty.PropertyName)
            {
                UpdateLook();
            }
        }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TabViewHeaderItem)bindable).UpdateLook();
        }

        private void UpdateLook()
        {
            label.TextColor = IsSelected && SelectedColor != Color.Default ? SelectedColor : TextColor;
        }
    }

    /// <summary>One tab: a header and the content shown while it is selected.</summary>
    public class TabViewItem : Element
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(TabViewHeaderItem), typeof(TabViewItem), null, propertyChanged: OnPartChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(TabViewItem), null, propertyChanged: OnPartChanged);

        public TabViewHeaderItem Header
        {
            get => (TabViewHeaderItem)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        private static void OnPartChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TabViewItem)bindable).PartChanged?.Invoke();
        }

        internal System.Action PartChanged;
    }

    [ContentProperty(nameof(Items))]
    public class RadTabView : ContentView
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(TabViewItem), typeof(RadTabView), null, BindingMode.TwoWay, propertyChanged: OnLayoutChanged);

        public static readonly BindableProperty HeaderPositionProperty =
            BindableProperty.Create(nameof(HeaderPosition), typeof(TabViewHeaderPosition), typeof(RadTabView), TabViewHeaderPosition.Top, propertyChanged: OnLayoutChanged);

        public static readonly BindableProperty IsContentPreservedProperty =
            BindableProperty.Create(nameof(IsContentPreserved), typeof(bool), typeof(RadTabView), false, propertyChanged: OnLayoutChanged);

        public static readonly BindableProperty IsContentSwipingEnabledProperty =
            BindableProperty.Create(nameof(IsContentSwipingEnabled), typeof(bool), typeof(RadTabView), true);

        /// <summary>
        /// This stub never reads this value: a swipe on the content only changes SelectedItem, so
        /// the tab switches at once and nothing animates, whereas in Telerik it turns the animation
        /// of a content swipe on or off.
        /// </summary>
        public static readonly BindableProperty IsContentSwipingAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsContentSwipingAnimationEnabled), typeof(bool), typeof(RadTabView), true);

        private readonly StackLayout headerStrip = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        private readonly Grid contentArea = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
        private readonly StackLayout root = new StackLayout { Spacing = 0 };
        private readonly Dictionary<TabViewItem, ContentView> contentHosts = new Dictionary<TabViewItem, ContentView>();
        private readonly Dictionary<TabViewHeaderItem, TapGestureRecognizer> selectTaps = new Dictionary<TabViewHeaderItem, TapGestureRecognizer>();

        public RadTabView()
        {
            Items = new ObservableCollection<TabViewItem>();
            Items.CollectionChanged += OnItemsChanged;
            var swipeLeft = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            swipeLeft.Swiped += (s, e) => MoveSelection(1);
            var swipeRight = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
            swipeRight.Swiped += (s, e) => MoveSelection(-1);
            contentArea.GestureRecognizers.Add(swipeLeft);
            contentArea.GestureRecognizers.Add(swipeRight);
            Content = root;
            Rebuild();
        }

        public ObservableCollection<TabViewItem> Items { get; }

        public TabViewItem SelectedItem
        {
            get => (TabViewItem)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public TabViewHeaderPosition HeaderPosition
        {
            get => (TabViewHeaderPosition)GetValue(HeaderPositionProperty);
            set => SetValue(HeaderPositionProperty, value);
        }

        /// <summary>Keeps the content of unselected tabs in the view tree (hidden) instead of detaching it.</summary>
        public bool IsContentPreserved
        {
            get => (bool)GetValue(IsContentPreservedProperty);
            set => SetValue(IsContentPreservedProperty, value);
        }

        /// <summary>A swipe on the content selects the next or previous tab.</summary>
        public bool IsContentSwipingEnabled
        {
            get => (bool)GetValue(IsContentSwipingEnabledProperty);
            set => SetValue(IsContentSwipingEnabledProperty, value);
        }

        public bool IsContentSwipingAnimationEnabled
        {
            get => (bool)GetValue(IsContentSwipingAnimationEnabledProperty);
            set => SetValue(IsContentSwipingAnimationEnabledProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (TabViewItem item in Items)
            {
                SetInheritedBindingContext(item, BindingContext);
            }
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TabViewItem item in e.NewItems)
                {
                    item.Parent = this;
                    item.PartChanged = Rebuild;
                    SetInheritedBindingContext(item, BindingContext);
                }
            }
            if (e.OldItems != null)
            {
                foreach (TabViewItem item in e.OldItems)
                {
                    item.PartChanged = null;
                    item.Parent = null;
                    contentHosts.Remove(item);
                }
            }
            if (SelectedItem == null || !Items.Contains(SelectedItem))
            {
                SelectedItem = Items.FirstOrDefault();
            }
            Rebuild();
        }

        private void MoveSelection(int step)
        {
            if (!IsContentSwipingEnabled || Items.Count == 0)
            {
                return;
            }
            int index = Items.IndexOf(SelectedItem) + step;
            if (index >= 0 && index < Items.Count)
            {
                SelectedItem = Items[index];
            }
        }

        private static void OnLayoutChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadTabView)bindable).Rebuild();
        }

        private void Rebuild()
        {
            headerStrip.Children.Clear();
            contentArea.Children.Clear();
            foreach (TabViewItem item in Items)
            {
                bool selected = item == SelectedItem;
                TabViewHeaderItem header = item.Header;
                if (header != null)
                {
                    header.IsSelected = selected;
                    // A header tap selects its tab, also where the app adds recognizers of its own.
                    if (!selectTaps.TryGetValue(header, out TapGestureRecognizer selectTap) || !header.GestureRecognizers.Contains(selectTap))
                    {
                        selectTaps[header] = selectTap = new TapGestureRecognizer { Command = new Command(p => SelectedItem = (TabViewItem)p), CommandParameter = item };
                        header.GestureRecognizers.Add(selectTap);
                    }
                    headerStrip.Children.Add(header);
                }
                if (item.Content != null && (selected || IsContentPreserved))
                {
                    if (!contentHosts.TryGetValue(item, out ContentView host))
                    {
                        host = new ContentView();
                        contentHosts[item] = host;
                    }
                    host.Content = item.Content;
                    host.IsVisible = selected;
                    contentArea.Children.Add(host);
                }
            }
            root.Children.Clear();
            if (HeaderPosition == TabViewHeaderPosition.Top)
            {
                root.Children.Add(headerStrip);
                root.Children.Add(contentArea);
            }
            else
            {
                root.Children.Add(contentArea);
                root.Children.Add(headerStrip);
            }
        }
    }
}
