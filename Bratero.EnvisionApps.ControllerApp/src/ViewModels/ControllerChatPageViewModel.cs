/*
 * Gives the Controller Chat screen its title and keeps the IAlarmsViewModel instance passed to the
 * constructor. On arrival it records its title as App.Instance.CurrentPage.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Bratero.EnvisionApps.ControllerApp.Constants;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.CybeDor.Azure.Core.Library.Entity;
using Bratero.CybeDor.Azure.Core.Library.Model;
using Prism.Commands;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Telerik.XamarinForms.ConversationalUI;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class ControllerChatPageViewModel :  ViewModelBase, INavigationAware
    {
        IAlarmsViewModel mAlarmsViewModel;
        public ControllerChatPageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModelInstance, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Controller Chat screen")
        {
            mAlarmsViewModel = alarmsViewModelInstance;
            Title = "Controller Chat";
        }
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The title is published after the base handler runs, so App.Instance.CurrentPage
            // names the screen that was most recently reached.
            App.Instance.CurrentPage = Title;
        }
    }
}
