/*
 * Gives the Controller Details screen its title and records it as App.Instance.CurrentPage on
 * arrival. It also exposes a command that passes its string parameter to the base NavigateTo as a
 * navigation path.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Prism.Commands;
using Prism.Navigation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class ControllerDetailsPageViewModel : ViewModelBase, INavigationAware
    {
        public DelegateCommand<string> ShowAlarmDetailsPageCommand { get; }
        public ControllerDetailsPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Controller Details screen")
        {
            Title = "Controller Details";
            // The command parameter is forwarded unchanged as the path, so the view's binding
            // decides which page opens.
            ShowAlarmDetailsPageCommand = new DelegateCommand<string>(path => { NavigateTo(path); });
        }
        public void OnNavigatedTo(Prism.Navigation.INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
        }
    }
}
