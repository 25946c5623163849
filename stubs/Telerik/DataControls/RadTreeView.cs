// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.DataControls.RadTreeView and TreeViewDescriptor
// (assembly Telerik.XamarinForms.DataControls). Each item shows the value of its descriptor's
// DisplayMemberPath; the children named by ItemsSourcePath appear under it, collapsed until the item is tapped.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    /// <summary>Tells the tree how to show the items of TargetType: their text and their child items.</summary>
    public class TreeViewDescriptor : BindableObject
    {
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(TreeViewDescriptor), null);

        public static readonly BindableProperty ItemsSourcePathProperty =
            BindableProperty.Create(nameof(ItemsSourcePath), typeof(string), typeof(TreeViewDescriptor), null);

        public static readonly BindableProperty TargetTypeProperty =
            BindableProperty.Create(nameof(TargetType), typeof(Type), typeof(TreeViewDescriptor), null);

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string ItemsSourcePath
        {
            get => (string)GetValue(ItemsSourcePathProperty);
            set => SetValue(ItemsSourcePathProperty, value);
        }

        public Type TargetType
        {
            get => (Type)GetValue(TargetTypeProperty);
            set => SetValue(TargetTypeProperty, value);
        }
    }

    public class RadTreeView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadTreeView), null, propertyChanged: OnItemsSourceChanged);

        private readonly ScrollView scrollView = new ScrollView();
        private INotifyCollectionChanged observedSource;

        public RadTreeView()
        {
            Descriptors = new ObservableCollection<TreeViewDescriptor>();
            Descriptors.CollectionChanged += (s, e) => Rebuild();
            Content = scrollView;
            Rebuild();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ObservableCollection<TreeViewDescriptor> Descriptors { get; }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tree = (RadTreeView)bindable;
            if (tree.observedSource != null)
            {
                tree.observedSource.CollectionChanged -= tree.OnSourceChanged;
            }
            tree.observedSource = newValue as INotifyCollectionChanged;
            if (tree.observedSource != null)
            {
                tree.observedSource.CollectionChanged += tree.OnSourceChanged;
            }
            tree.Rebuild();
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            scrollView.Content = CreateLevel(ItemsSource, 0);
        }

        private StackLayout CreateLevel(IEnumerable items, int depth)
        {
            var level = new StackLayout { Spacing = 0 };
            if (items == null)
            {
                return level;
            }
            foreach (object item in items)
            {
                TreeViewDescriptor descriptor = Descriptors.FirstOrDefault(d => d.TargetType != null && item != null && d.TargetType.IsInstanceOfType(item));
                var label = new Label { Text = ReadPath(item, descriptor?.DisplayMemberPath)?.ToString() ?? item?.ToString(), Margin = new Thickness(depth * 16, 4, 0, 4), BindingContext = item };
                level.Children.Add(label);
                if (ReadPath(item, descriptor?.ItemsSourcePath) is IEnumerable children && !(children is string))
                {
                    StackLayout childLevel = CreateLevel(children, depth + 1);
                    childLevel.IsVisible = false;
                    label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => childLevel.IsVisible = !childLevel.IsVisible) });
                    level.Children.Add(childLevel);
                }
            }
            return level;
        }

        private static object ReadPath(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path))
            {
                return null;
            }
            PropertyInfo property = item.GetType().GetRuntimeProperty(path);
            return property?.GetValue(item);
        }
    }
}
