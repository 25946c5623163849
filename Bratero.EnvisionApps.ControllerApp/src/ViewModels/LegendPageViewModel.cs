using Prism.Commands;
using Prism.Navigation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// View model for the legend screen; it holds no state of its own and only offers a way back.
    /// </summary>
    public class LegendPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Commands

        public DelegateCommand OkButtonCommand { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of LegendPageViewModel 
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="customNavigationHelper"></param>
        public LegendPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Legend Screen")
        {
            Title = "Legend Page";
            // The command has no CanExecute predicate, so the OK button is always enabled.
            OkButtonCommand = new DelegateCommand(OkButton);
        }

        #endregion Constructor

        #region Private Functions
        /// <summary>
        /// Ok button
        /// </summary>
        private async void OkButton()
        {
            // Async void so it can be bound as a command handler; an exception thrown by the
            // navigation is not observed by any caller.
            await NavigateBackAsync();
        }
        #endregion Private Functions

        #region INavigatedAware

        /// <summary>
        /// Called when Access is being Left
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Each navigation hook only forwards to the base class, which keeps the base behaviour
            // when the page is reached through these interfaces.
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Called after Access has been Navigated To
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Called when the Access is Being Navigated To.
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

        }

        #endregion
    }
}
