/*
 * Defines a list cell, built from compiled XAML, with a bindable property that holds an object
 * supplied from outside the cell's own binding context. When a new non-null value arrives, a
 * change callback assigns it back to the same property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Behaviors;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmManualRelayControlTemplate : ViewCell
    {
        #region Properties

        /// <summary>
        /// Registered with a null default and one-way binding, so the value flows only from the
        /// binding source into the cell.
        /// </summary>
        public static readonly BindableProperty ParentContextAlarmManualRelayProperty =
            BindableProperty.Create("ParentContextAlarmManualRelay", typeof(object), typeof(ViewCell), null,
            BindingMode.OneWay, null, OnParentContextPropertyChanged);
        
        public object ParentContextAlarmManualRelay
        {
            set { SetValue(ParentContextAlarmManualRelayProperty, value); }
            get { return GetValue(ParentContextAlarmManualRelayProperty); }
        }
        #endregion

        #region constructor
        /// <summary>
        /// InitializeComponent builds the cell's views from the XAML.
        /// </summary>
        public AlarmManualRelayControlTemplate()
        {
            InitializeComponent();
        }
        #endregion        

        #region Private Methods
        /// <summary>
        /// Ignores null values and values equal to the previous one; any other value is set on the
        /// cell again.
        /// </summary>
        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != oldValue && newValue != null)
            {
                (bindable as AlarmManualRelayControlTemplate).ParentContextAlarmManualRelay = newValue;
            }
        }
        #endregion
    }
}
