using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    /// <summary>
    /// Row of a site's technologies: the technology, its number of units and of active alarms. The list's BindingContext (the page view model) comes in as ParentContext, since a
    /// row's own BindingContext is its item.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TechnologiesListItemTemplate : Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell
    {
        public static readonly BindableProperty ParentContextProperty = BindableProperty.Create(nameof(ParentContext), typeof(object),
            typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell), null, BindingMode.OneWay, propertyChanged: OnParentContextPropertyChanged);

        public TechnologiesListItemTemplate()
        {
            InitializeComponent();
        }

        public object ParentContext
        {
            get { return GetValue(ParentContextProperty); }
            set { SetValue(ParentContextProperty, value); }
        }

        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != oldValue && newValue != null)
                (bindable as TechnologiesListItemTemplate).ParentContext = newValue;
        }
    }
}
