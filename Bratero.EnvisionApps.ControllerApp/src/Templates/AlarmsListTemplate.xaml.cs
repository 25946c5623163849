/*
 * XAML-defined content view whose tap handler calls EndItemSwipe on the alarms list.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsListTemplate : ContentView
    {
        public AlarmsListTemplate()
        {
            // Loads the XAML, which assigns lstAlarms before the tap handler can use it.
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            lstAlarms.EndItemSwipe(false);
        }
    }
}
