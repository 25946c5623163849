/*
 * Backs a popup whose one command, Discard, closes the popups by awaiting
 * PopupNavigation.Instance.PopAllAsync; the constructor only sets the title and wires that
 * command.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;
using Bratero.EnvisionPlatform.Library.Base;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;


namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// ViewModel class for ResponsePopup
    /// </summary>
    public class ResponsePopupViewModel : ViewModelBase
    {
        #region Public Commands
        public DelegateCommand DiscardCommand { get; }
        #endregion

        #region Constructor

        public ResponsePopupViewModel(INavigationService navigationService,
            IControllersViewModel controllerViewModel,
            IAlarmsViewModel alarmsViewModel,
            IFacilitiesViewModel facilitiesViewModel,
            IUserProfileViewModel userProfileViewModel,
            ICustomNavigationHelper customNavigationHelper,
            IConfigurationViewModel configurationViewModel
            ) : base(navigationService, customNavigationHelper, $"Response Screen")
        {
            Title = "Response Popup";
            // The async lambda awaits DiscardChanges, so executing the command returns to the
            // caller while the popups are still closing.
            DiscardCommand = new DelegateCommand(async () => await DiscardChanges());

        }

        private async Task DiscardChanges()
        {
            // PopAllAsync removes the whole popup stack, not only the top popup, so any popup
            // beneath this response popup closes as well.
            await PopupNavigation.Instance.PopAllAsync();
        }


        #endregion
    }
}
