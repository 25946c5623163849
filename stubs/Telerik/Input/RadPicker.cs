// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Input.RadPicker (assembly Telerik.XamarinForms.Input).
// Shows the selected item; ToggleCommand opens or closes the list of ItemsSource items, and tapping an item
// selects it, closes the list and raises SelectionChanged.
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadPicker : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadPicker), null, propertyChanged: OnChanged);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadPicker), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPicker), false, BindingMode.TwoWay, propertyChanged: OnChanged);

        private readonly Label selectedLabel = new Label();
        private readonly StackLayout itemsList = new StackLayout();

        public RadPicker()
        {
            ToggleCommand = new Command(parameter => IsOpen = parameter is bool open ? open : !IsOpen);
            selectedLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = ToggleCommand });
            Content = new StackLayout { Children = { selectedLabel, itemsList } };
            Rebuild();
        }

        public event EventHandler SelectionChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>Opens the list with true, closes it with false, and switches it with no bool parameter.</summary>
        public ICommand ToggleCommand { get; }

        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadPicker)bindable).Rebuild();
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (RadPicker)bindable;
            picker.Rebuild();
            picker.SelectionChanged?.Invoke(picker, EventArgs.Empty);
        }

        private void Rebuild()
        {
            selectedLabel.Text = SelectedItem?.ToString() ?? string.Empty;
            itemsList.Children.Clear();
            itemsList.IsVisible = IsOpen;
            if (!IsOpen || ItemsSource == null)
            {
                return;
            }
            foreach (object item in ItemsSource)
            {
                var label = new Label { Text = item?.ToString() };
                label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(p => { SelectedItem = p; IsOpen = false; }), CommandParameter = item });
                itemsList.Children.Add(label);
            }
        }
    }
}
