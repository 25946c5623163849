// Stand-in for Telerik UI for Xamarin: the Telerik.XamarinForms.DataControls.ListView types of RadListView
// (assembly Telerik.XamarinForms.DataControls): template cell, item style, grid layout, selection mode,
// filter, sort and group descriptors, and the group type.
using System;
using System.Collections.Generic;
using System.Reflection;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    /// <summary>Which sides of an item get the style's border.</summary>
    public enum Location
    {
        None,
        Top,
        Bottom,
        All
    }

    /// <summary>Base of the cells that RadListView item templates create.</summary>
    public abstract class ListViewCell : Cell
    {
    }

    /// <summary>A cell whose look is the View it holds; the list shows that view with the item as its binding context.</summary>
    [ContentProperty(nameof(View))]
    public class ListViewTemplateCell : ListViewCell
    {
        public static readonly BindableProperty ViewProperty =
            BindableProperty.Create(nameof(View), typeof(View), typeof(ListViewTemplateCell), null);

        public View View
        {
            get => (View)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }
    }

    /// <summary>The look of an item: background and a border of the given width and colour.</summary>
    public class ListViewItemStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ListViewItemStyle), Color.Default);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ListViewItemStyle), Color.Default);

        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(ListViewItemStyle), 0d);

        public static readonly BindableProperty BorderLocationProperty =
            BindableProperty.Create(nameof(BorderLocation), typeof(Location), typeof(ListViewItemStyle), Location.Bottom);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double BorderWidth
        {
            get => (double)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }

        public Location BorderLocation
        {
            get => (Location)GetValue(BorderLocationProperty);
            set => SetValue(BorderLocationProperty, value);
        }
    }

    /// <summary>How the items are laid out; a list without one stacks the items in one column.</summary>
    public abstract class ListViewLayoutBase : BindableObject
    {
        public static readonly BindableProperty ItemLengthProperty =
            BindableProperty.Create(nameof(ItemLength), typeof(double), typeof(ListViewLayoutBase), -1d);

        public static readonly BindableProperty VerticalItemSpacingProperty =
            BindableProperty.Create(nameof(VerticalItemSpacing), typeof(double), typeof(ListViewLayoutBase), 0d);

        /// <summary>Height of each item; a negative value lets the item size itself.</summary>
        public double ItemLength
        {
            get => (double)GetValue(ItemLengthProperty);
            set => SetValue(ItemLengthProperty, value);
        }

        public double VerticalItemSpacing
        {
            get => (double)GetValue(VerticalItemSpacingProperty);
            set => SetValue(VerticalItemSpacingProperty, value);
        }
    }

    /// <summary>Lays the items out in rows of SpanCount columns.</summary>
    public class ListViewGridLayout : ListViewLayoutBase
    {
        public static readonly BindableProperty SpanCountProperty =
            BindableProperty.Create(nameof(SpanCount), typeof(int), typeof(ListViewGridLayout), 2);

        public static readonly BindableProperty HorizontalItemSpacingProperty =
            BindableProperty.Create(nameof(HorizontalItemSpacing), typeof(double), typeof(ListViewGridLayout), 0d);

        public int SpanCount
        {
            get => (int)GetValue(SpanCountProperty);
            set => SetValue(SpanCountProperty, value);
        }

        public double HorizontalItemSpacing
        {
            get => (double)GetValue(HorizontalItemSpacingProperty);
            set => SetValue(HorizontalItemSpacingProperty, value);
        }
    }

    /// <summary>Decides whether an item is shown.</summary>
    public abstract class FilterDescriptorBase : BindableObject
    {
        public abstract bool PassesFilter(object item);
    }

    /// <summary>Shows the items for which Filter returns true (all items while Filter is null).</summary>
    public class DelegateFilterDescriptor : FilterDescriptorBase
    {
        public static readonly BindableProperty FilterProperty =
            BindableProperty.Create(nameof(Filter), typeof(Func<object, bool>), typeof(DelegateFilterDescriptor), null);

        public Func<object, bool> Filter
        {
            get => (Func<object, bool>)GetValue(FilterProperty);
            set => SetValue(FilterProperty, value);
        }

        public override bool PassesFilter(object item)
        {
            Func<object, bool> filter = Filter;
            return filter == null || filter(item);
        }
    }

    /// <summary>Orders items by a key.</summary>
    public abstract class SortDescriptorBase : BindableObject
    {
        public static readonly BindableProperty SortOrderProperty =
            BindableProperty.Create(nameof(SortOrder), typeof(SortOrder), typeof(SortDescriptorBase), SortOrder.Ascending);

        public SortOrder SortOrder
        {
            get => (SortOrder)GetValue(SortOrderProperty);
            set => SetValue(SortOrderProperty, value);
        }

        public abstract object GetKey(object item);
    }

    /// <summary>Orders items by the value of the property named PropertyName.</summary>
    public class PropertySortDescriptor : SortDescriptorBase
    {
        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(PropertySortDescriptor), null);

        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        public override object GetKey(object item)
        {
            if (item == null || string.IsNullOrEmpty(PropertyName))
            {
                return null;
            }
            PropertyInfo property = item.GetType().GetRuntimeProperty(PropertyName);
            return property?.GetValue(item);
        }
    }

    /// <summary>Puts items with the same key into one group.</summary>
    public abstract class GroupDescriptorBase : BindableObject
    {
        public abstract object GetKey(object item);
    }

    /// <summary>Groups items by the value of the property named PropertyName.</summary>
    public class PropertyGroupDescriptor : GroupDescriptorBase
    {
        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(PropertyGroupDescriptor), null);

        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        public override object GetKey(object item) =>
            item == null || string.IsNullOrEmpty(PropertyName) ? null : item.GetType().GetRuntimeProperty(PropertyName)?.GetValue(item);
    }

    /// <summary>What a group header is bound to: the group's key and whether its items show.</summary>
    public class GroupHeaderContext
    {
        public GroupHeaderContext(object key, int level)
        {
            Key = key;
            Level = level;
        }

        public object Key { get; }

        public int Level { get; }

        public bool IsExpanded { get; } = true;

        public override string ToString() => Key?.ToString();
    }

    /// <summary>A group of the list's items that share a key.</summary>
    public class RadListViewGroup
    {
        public RadListViewGroup(object key, IReadOnlyList<object> items)
        {
            Key = key;
            Items = items;
        }

        public object Key { get; }

        public IReadOnlyList<object> Items { get; }
    }
}
