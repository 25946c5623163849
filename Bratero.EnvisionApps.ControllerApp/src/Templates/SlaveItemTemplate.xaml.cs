/*
 * Defines a Telerik list view template cell whose compiled XAML is loaded in the constructor and
 * which exposes one bindable object property, ParentContextSlaveItem, whose change callback writes
 * the new value back onto the same cell.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlaveItemTemplate : ListViewTemplateCell
    {
       

        /// <summary>
        /// Parents the context slave item property.
        /// </summary>
        public static readonly BindableProperty ParentContextSlaveItemProperty =
            BindableProperty.Create(nameof(ParentContextSlaveItem), typeof(object), typeof(ListViewTemplateCell), propertyChanged: OnParentContextPropertyChanged);
        /// <summary>
        /// Initializes a new instance of the <see cref="SlaveItemTemplate"/> class.
        /// </summary>
        public SlaveItemTemplate()
        {
            // Builds the cell's visual elements from its compiled XAML markup.
            this.InitializeComponent();            
        }


        /// <summary>
        /// Wrapper over ParentContextSlaveItemProperty so bindings and code share one stored value.
        /// </summary>
        public object ParentContextSlaveItem
        {
            get { return GetValue(ParentContextSlaveItemProperty); }
            set { SetValue(ParentContextSlaveItemProperty, value); }
        }

        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The != here compares object references, so null values and the same instance are
            // ignored.
            if (newValue != oldValue && newValue != null)
            {
                (bindable as SlaveItemTemplate).ParentContextSlaveItem = newValue;
            }
        }
    }
}
