using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    public partial class AlarmsByControllerListItemTemplate : ListViewTemplateCell
    {
        /// <summary>
        /// Carries the list's BindingContext into each row, whose own BindingContext is its alarm
        /// item.
        /// </summary>
        public static readonly BindableProperty ParentContextActiveAlarmProperty =
            BindableProperty.Create(nameof(ParentContextActiveAlarm), typeof(object), typeof(ListViewTemplateCell), default(object), BindingMode.OneWay, null, OnParentContextPropertyChanged);
    }
}
