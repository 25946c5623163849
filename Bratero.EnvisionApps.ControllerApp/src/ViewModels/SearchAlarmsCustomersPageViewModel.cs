/*
 * Gives the alarms customers search page a fixed title and, each time the page is navigated to,
 * lets the base class handle navigation before storing that title in App.Instance.CurrentPage.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Commands;
using Prism.Navigation;
using System.Net.Http;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class SearchAlarmsCustomersPageViewModel : ViewModelBase, INavigationAware
    {
        #region Constructor
        /// <summary>
        /// SearchAlarmsCustomersPageViewModel constructor
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="customNavigationHelper"></param>
        public SearchAlarmsCustomersPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, $"Alarms Customers Search screen")
        {
            // Title must be set here, before any navigation, because OnNavigatedTo copies it into
            // App.Instance.CurrentPage.
            Title = "Search Alarms Customers";
        }
        #endregion
        #region NavigationAware
        /// <summary>
        /// Declared with new, so it hides the base method; because this class lists
        /// INavigationAware, calls made through that interface reach this method.
        /// </summary>
        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records this page's title as the app's current page each time it is shown.
            App.Instance.CurrentPage = Title;
        }
        #endregion
    }

}
