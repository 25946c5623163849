/*
 * Code-behind for a list item template that exposes a bindable ParentContextAlarmListItem
 * property, whose change callback writes each non-null new value back to the instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsListItemTemplate
    {
        /// <summary>
        /// One-way object property with a null default, registered with the Telerik list view
        /// template cell as owner type.
        /// </summary>
        public static readonly BindableProperty ParentContextAlarmListItemProperty = BindableProperty.Create(
           "ParentContextAlarmListItem",
           typeof(object),
           typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell),
           default(object),
           BindingMode.OneWay,
           propertyChanged: OnParentContextPropertyChanged);
        public AlarmsListItemTemplate()
        {
            // Loads the compiled XAML layout.
            InitializeComponent();
        }

        public object ParentContextAlarmListItem
        {
            get { return GetValue(ParentContextAlarmListItemProperty); }
            set { SetValue(ParentContextAlarmListItemProperty, value); }

        }
        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null or reference-equal values cause no write-back.
            if (newValue != oldValue && newValue != null)
                (bindable as AlarmsListItemTemplate).ParentContextAlarmListItem = newValue;
        }
    }
}
