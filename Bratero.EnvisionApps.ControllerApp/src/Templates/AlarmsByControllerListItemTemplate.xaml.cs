/*
 * A Telerik list view row template that exposes a bindable property for carrying the list's
 * context into each row, whose own BindingContext is the alarm item.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsByControllerListItemTemplate : ListViewTemplateCell
    {
        /// <summary>
        /// Carries the list's BindingContext into each row, whose own BindingContext is its alarm
        /// item.
        /// </summary>
        public static readonly BindableProperty ParentContextActiveAlarmProperty =
            BindableProperty.Create(nameof(ParentContextActiveAlarm), typeof(object), typeof(ListViewTemplateCell), default(object), BindingMode.OneWay, null, OnParentContextPropertyChanged);

        public AlarmsByControllerListItemTemplate()
        {
            // Builds the row's visual tree from its compiled XAML.
            InitializeComponent();
        }

        /// <summary>
        /// Wrapper over the bindable property; bindings set the stored value directly rather than
        /// calling this setter.
        /// </summary>
        public object ParentContextActiveAlarm
        {
            get { return GetValue(ParentContextActiveAlarmProperty); }
            set { SetValue(ParentContextActiveAlarmProperty, value); }
        }

        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Comparison is by reference because both values are typed object; null values and
            // unchanged references are ignored.
            if (newValue != oldValue && newValue != null)
                (bindable as AlarmsByControllerListItemTemplate).ParentContextActiveAlarm = newValue;
        }
    }
}
