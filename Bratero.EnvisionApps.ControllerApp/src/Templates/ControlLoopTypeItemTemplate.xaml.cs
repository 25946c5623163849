/*
 * List view cell whose layout comes from compiled XAML; its constructor adjusts the pending-change
 * label's font for iOS and Android, and it exposes a bindable ParentContext property that holds an
 * object assigned in code or through a binding.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlLoopTypeItemTemplate : Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell
    {
        /// <summary>
        /// Defaults to null with one-way binding; each change of value invokes
        /// OnParentContextPropertyChanged.
        /// </summary>
        public static readonly BindableProperty ParentContextProperty = BindableProperty.Create("ParentContext"
                                        , typeof(object)
                                        , typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell)
                                        , null
                                        , BindingMode.OneWay
                                        , null
                                        , OnParentContextPropertyChanged);

        public ControlLoopTypeItemTemplate()
        {
            // Must run before the platform tweaks, since it creates lblPendingChange.
            InitializeComponent();

            // Other platforms keep the label's XAML styling.
            if (Device.RuntimePlatform == Device.iOS)
            {
                lblPendingChange.FontAttributes = FontAttributes.Italic;
                lblPendingChange.FontSize = 13;
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                lblPendingChange.FontSize = 13;
            }
        }
        public object ParentContext
        {
            get { return GetValue(ParentContextProperty); }
            set
            {
                SetValue(ParentContextProperty, value);
            }
        }

        /// <summary>
        /// Ignores null and reference-equal values; for others it writes the new value back through
        /// the ParentContext setter.
        /// </summary>
        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != oldValue && newValue != null)
                (bindable as ControlLoopTypeItemTemplate).ParentContext = newValue;
        }
    }
}
