/*
 * Shows a customer list sorted by DisplayText and exposes the bindable ParentContextCustomersList
 * property, through which the hosting page can pass an outer binding context into the template. A
 * tap on the view closes any item that has been swiped open.
 */
namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    using System;
    using Telerik.XamarinForms.DataControls.ListView;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomersListTemplate : ContentView
    {
        /// <summary>
        /// One-way object property with a null default; every change is routed to
        /// OnParentContextPropertyChanged.
        /// </summary>
        public static readonly BindableProperty ParentContextCustomersListProperty = BindableProperty.Create(
                    propertyName: "ParentContextCustomersList",
                    returnType: typeof(object),
                    declaringType: typeof(ContentView),
                    defaultValue: default(object),
                    defaultBindingMode: BindingMode.OneWay,
                    propertyChanged: OnParentContextPropertyChanged);

        public CustomersListTemplate()
        {
            this.InitializeComponent();
            // The sort must be added after InitializeComponent, because lstCustomers exists only
            // once the XAML is loaded; items are then ordered by DisplayText, ascending.
            lstCustomers.SortDescriptors.Add(new PropertySortDescriptor() { PropertyName = "DisplayText", SortOrder = Telerik.XamarinForms.Common.SortOrder.Ascending });
        }

        public object ParentContextCustomersList
        {
            get { return this.GetValue(CustomersListTemplate.ParentContextCustomersListProperty); }
            set { this.SetValue(CustomersListTemplate.ParentContextCustomersListProperty, value); }
        }

        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null new value or the same reference as before is ignored.
            if (newValue != oldValue && newValue != null)
            {
                (bindable as CustomersListTemplate).ParentContextCustomersList = newValue;
            }
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Handles a tap gesture by ending any swipe still open on a list item.
            lstCustomers.EndItemSwipe(false);
        }
    }
}
