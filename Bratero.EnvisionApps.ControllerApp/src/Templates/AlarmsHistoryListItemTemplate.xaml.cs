/*
 * Code-behind for a compiled XAML list item template that exposes one bindable object property,
 * ParentContextAlarmHistory, so a containing page can pass its own context down to each alarm
 * history row.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Helpers;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsHistoryListItemTemplate
    {
        #region Public properties
        /// <summary>
        /// Default is null and binding is one-way, so the value flows only from source to this
        /// template.
        /// </summary>
        public static readonly BindableProperty ParentContextAlarmHistoryProperty = BindableProperty.Create("ParentContextAlarmHistory", typeof(object),
            typeof(Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell), null, BindingMode.OneWay, propertyChanged: OnParentContextPropertyChanged);

        public object ParentContextAlarmHistory
        {
            get
            {
                return GetValue(ParentContextAlarmHistoryProperty);
            }
            set
            {
                SetValue(ParentContextAlarmHistoryProperty, value);
            }
        }

        /// <summary>
        /// Acts only when the value changed, the bindable is this template and the new value is
        /// non-null, writing it back through the property setter.
        /// </summary>
        static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != oldValue)
            {
                var changetitemStyle = bindable as AlarmsHistoryListItemTemplate;

                if (changetitemStyle != null)
                {
                    if (newValue != null)
                    {
                        changetitemStyle.ParentContextAlarmHistory = newValue;
                    }
                }
            }
        }

        #endregion

        public AlarmsHistoryListItemTemplate()
        {
            // Loads the compiled XAML layout for this row.
            InitializeComponent();
        }
    }
}
