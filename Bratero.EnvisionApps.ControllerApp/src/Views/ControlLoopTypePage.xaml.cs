/*
 * Code-behind for a control-loop list page that hides the navigation bar and removes the list's
 * grouping when a "HasTrainInfo" notification arrives and the view model reports no train info.
 */
using GalaSoft.MvvmLight.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlLoopTypePage : ContentPageBase
    {
        public ControlLoopTypePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lstControlLoops.GroupHeaderTemplate = CreateTrainGroupHeaderTemplate();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Only messages sent with the "HasTrainInfo" token reach RemoveTrainInfo, and this
            // registration runs every time the page appears.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.NotificationMessage>(this, "HasTrainInfo", RemoveTrainInfo);
        }

        private void RemoveTrainInfo(GalaSoft.MvvmLight.Messaging.NotificationMessage message)
        {
            var vm = BindingContext as ViewModels.ControlLoopTypePageViewModel;
            if (vm != null)
            {
                // If train info exists, grouping stays; otherwise the group descriptors are
                // removed.
                if (vm.HasTrainInfo == false)
                {
                    lstControlLoops.GroupDescriptors.Clear();
                }
            }
        }
    }
}
