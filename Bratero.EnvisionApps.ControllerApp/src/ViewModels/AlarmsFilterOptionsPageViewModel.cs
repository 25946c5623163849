/*
 * Lets the user toggle three alarm-severity visibility flags on a local Filter copy, which the
 * constructor seeds from App.Instance. Toggles stay local until ApplyFiltersAlarms writes them
 * back to App.Instance and navigates back. ShowReset sets both the copy and App.Instance to true
 * at once, so a reset takes effect even if the user leaves without applying.
 */
using System;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Prism.Commands;
using Prism.Navigation;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmsFilterOptionsPageViewModel : ViewModelBase, INavigationAware
    {
        private Filter mFilter;

        public Filter FilterAlarms
        {
            // The getter creates a Filter on first read whenever the field is null, so bindings
            // never get null, even after a caller assigns null.
            get { if (mFilter == null)
                    mFilter = new Filter();
                return mFilter; 
            }
            set { mFilter = value; }
        }

        public DelegateCommand ApplyFiltersAlarmsCommand { get; }
        public DelegateCommand ShowResetCommand { get; }

        public AlarmsFilterOptionsPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Filters screen")
        {
            FilterAlarms = new Filter();
            Title = "Alarms Filter Options";
            ApplyFiltersAlarmsCommand = new DelegateCommand(ApplyFiltersAlarms);
            ShowResetCommand = new DelegateCommand(ShowReset);
            FilterAlarms.ShowSuperCriticalAlarms = App.Instance.ShowSuperCriticalAlarms;
            FilterAlarms.ShowCriticalAlarms = App.Instance.ShowCriticalAlarms;
            FilterAlarms.ShowNonCriticalAlarms = App.Instance.ShowNonCriticalAlarms;
        }

        async void ApplyFiltersAlarms()
        {
            ReportAppDynamicActionMetric("Filter applied");
            App.Instance.ShowSuperCriticalAlarms = FilterAlarms.ShowSuperCriticalAlarms;
            App.Instance.ShowCriticalAlarms = FilterAlarms.ShowCriticalAlarms;
            App.Instance.ShowNonCriticalAlarms = FilterAlarms.ShowNonCriticalAlarms;
            await NavigateBackAsync();
        }

        void ShowReset()
        {
            // The chained assignment sets App.Instance first and then the Filter property to the
            // same true value, so the reset is global at once rather than on apply.
            FilterAlarms.ShowSuperCriticalAlarms = App.Instance.ShowSuperCriticalAlarms = true;
            FilterAlarms.ShowCriticalAlarms = App.Instance.ShowCriticalAlarms = true;
            FilterAlarms.ShowNonCriticalAlarms = App.Instance.ShowNonCriticalAlarms = true;
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // On each arrival, this screen's Title is recorded as App.Instance.CurrentPage.
            App.Instance.CurrentPage = Title;
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
    }
}
