/*
 * A Telerik list view cell for schedule items that adds a bindable object property,
 * ParentContextScheduleItem, whose change callback writes each non-null new value back through the
 * property's setter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleItemTemplate : Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell
    {
        /// <summary>
        /// Defaults to null and binds one-way unless a binding says otherwise; every change runs
        /// OnParentContextPropertyChanged.
        /// </summary>
        public static readonly BindableProperty ParentContextScheduleItemProperty = BindableProperty.Create("ParentContextScheduleItem", typeof(object), typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell), null, BindingMode.OneWay, null, OnParentContextPropertyChanged, null, null, null);
        public ScheduleItemTemplate()
        {
            // Loads the compiled XAML layout for the cell.
            InitializeComponent();
        }

        public object ParentContextScheduleItem
        {
            get
            {
                return GetValue(ParentContextScheduleItemProperty);
            }

            set
            {
                SetValue(ParentContextScheduleItemProperty, value);
            }
        }
        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null values and values identical by reference to the old one are ignored.
            if (newValue != oldValue && newValue != null)
            {
                (bindable as ScheduleItemTemplate).ParentContextScheduleItem = newValue;
            }
        }
    }
}
