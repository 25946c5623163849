/*
 * A Telerik list view cell, with its layout from compiled XAML, that exposes one bindable object
 * property, ParentContextScheduleItem, for bindings to set on each item.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleEditItemTemplate : ListViewTemplateCell
    {
        /// <summary>
        /// Has a change callback and no default value, so it reads null until a binding sets it.
        /// </summary>
        public static readonly BindableProperty ParentContextScheduleItemProperty =
            BindableProperty.Create(nameof(ParentContextScheduleItem), typeof(object), typeof(ListViewTemplateCell)
                                    , propertyChanged: OnParentContextPropertyChanged);

        public ScheduleEditItemTemplate()
        {
            InitializeComponent();
        }

        public object ParentContextScheduleItem
        {
            get { return GetValue(ParentContextScheduleItemProperty); }
            set { SetValue(ParentContextScheduleItemProperty, value); }
        }

        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // != on object compares references, so a distinct but equal object still passes; null
            // is skipped.
            if (newValue != oldValue && newValue != null)
            {
                var lvic = bindable as ScheduleEditItemTemplate;
                lvic.ParentContextScheduleItem = newValue;
            }
        }
    }
}
