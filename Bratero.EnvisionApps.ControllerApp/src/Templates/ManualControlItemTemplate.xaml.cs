/*
 * Code-behind for a compiled XAML item template that exposes one bindable object property,
 * ParentContextManualControlItem, so a parent binding context can be passed into each item.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManualControlItemTemplate
    {
        public ManualControlItemTemplate()
        {
            // Loads the compiled XAML, so it must run before the template's named elements are
            // used.
            InitializeComponent();
        }

        /// <summary>
        /// Registered as an object-typed property with a null default and ListViewTemplateCell as
        /// its declaring type.
        /// </summary>
        public static readonly BindableProperty ParentContextManualControlItemProperty = BindableProperty.Create
            (nameof(ParentContextManualControlItem), typeof(object), typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell),
                null, propertyChanged: OnParentContextPropertyChanged);

        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null new values and reference-equal values are ignored, so clearing to null never
            // reaches the setter here.
            if (newValue != oldValue && newValue != null)
            {
                (bindable as ManualControlItemTemplate).ParentContextManualControlItem = newValue;
            }
        }

        public object ParentContextManualControlItem
        {
            // Both accessors go through the static property's value store.
            get { return GetValue(ParentContextManualControlItemProperty); }
            set { SetValue(ParentContextManualControlItemProperty, value); }
        }

    }
}
