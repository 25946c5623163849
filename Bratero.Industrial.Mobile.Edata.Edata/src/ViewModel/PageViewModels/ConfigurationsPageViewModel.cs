/*
 * Shows the sub-configurations of the site selected in App.Instance and lets the user open one or
 * discard its pending submissions. OnNavigatedTo reports the screen, copies the site title and
 * starts LoadConfigurations. LoadConfigurations queries the configuration repository, filters and
 * sorts the rows, and swaps in a new SubConfigurations collection. UpdatePendingSubmissions then
 * asks the measurement repository which sub-configurations have pending records and sets each
 * item's flag; it runs again after a discard. The loader and the flag update are async void, so
 * callers do not wait for them, and the view follows the property changes they raise.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class ConfigurationsPageViewModel : ViewModelBase, INavigationAware
    {
        #region Feilds

        private string mSelectedSiteTitle;
        private bool mExpandCollapseAll;
        private bool mSubConfigurationsExpanded;
        private bool mIsVisibleSubConfigurations;
        /// <summary>
        /// Drives the pending-submissions header; true only while the last pending-records query
        /// returned at least one id.
        /// </summary>
        private bool mShowHidePendingSubmissions;

        private ObservableCollection<ConfigurationDetails> mSubConfigurations;
        private EdataAppDiagnosticServices mAppDiagnostics;
        private IConfigurationSetupRepository mConfigurationSetupRepository;
        private IMeasurementInstanceRepository mMeasurementInstanceRepository;
        private INavigationService mNavigationService;

        #endregion Feilds

        #region Properties

        public string SelectedSiteTitle
        {
            get
            {
                return mSelectedSiteTitle;
            }
            set
            {
                if (mSelectedSiteTitle == value)
                {
                    return;
                }
                mSelectedSiteTitle = value;
                RaisePropertyChanged(nameof(SelectedSiteTitle));
            }
        }

        public ObservableCollection<ConfigurationDetails> SubConfigurations
        {
            get
            {
                // Created on first read, so bindings and UpdatePendingSubmissions never see null,
                // even before any load.
                return mSubConfigurations ?? (mSubConfigurations = new ObservableCollection<ConfigurationDetails>());
            }
            set
            {
                // This is a reference check only, so a new collection holding the same items still
                // replaces the old one and notifies.
                if (mSubConfigurations == value)
                {
                    return;
                }
                mSubConfigurations = value;
                RaisePropertyChanged(nameof(SubConfigurations));
            }
        }

        public bool ExpandCollapseAll
        {
            get { return mExpandCollapseAll; }
            set
            {
                if (value == mExpandCollapseAll)
                {
                    return;
                }
                mExpandCollapseAll = value;
                RaisePropertyChanged(nameof(ExpandCollapseAll));
            }
        }

        public bool SubConfigurationsExpanded
        {
            get { return mSubConfigurationsExpanded; }
            set
            {
                // Unlike ExpandCollapseAll, this setter and the next two raise PropertyChanged on
                // every assignment, even when the value is unchanged.
                mSubConfigurationsExpanded = value;
                RaisePropertyChanged(nameof(SubConfigurationsExpanded));
            }
        }

        public bool IsVisibleSubConfigurations
        {
            get { return mIsVisibleSubConfigurations; }
            set
            {
                mIsVisibleSubConfigurations = value;
                RaisePropertyChanged(nameof(IsVisibleSubConfigurations));
            }
        }

        public bool ShowHidePendingSubmissions
        {
            get { return mShowHidePendingSubmissions; }
            set
            {
                mShowHidePendingSubmissions = value;
                RaisePropertyChanged(nameof(ShowHidePendingSubmissions));
            }
        }

        #endregion Properties

        #region Commands

        public DelegateCommand<ConfigurationDetails> DeletePendingSubmissionCommand { get; }
        public DelegateCommand<ConfigurationDetails> SelectedConfigurationCommand { get; }
        public DelegateCommand ExpandCollapseAllCommand { get; }

        #endregion Commands

        public ConfigurationsPageViewModel(
            INavigationService navigationService,
            EdataAppDiagnosticServices appDiagnosticsService,
            IConfigurationSetupRepository configurationSetupRepository,
            IMeasurementInstanceRepository measurementInstanceRepository
            ) : base(navigationService, appDiagnosticsService)
        {
            Title = "Configurations Page";
            mConfigurationSetupRepository = configurationSetupRepository;
            mMeasurementInstanceRepository = measurementInstanceRepository;
            mNavigationService = navigationService;
            mAppDiagnostics = appDiagnosticsService;

            // The lambda parameter is the item the view passes as the command parameter; it may be
            // null, which SelectedConfiguration checks.
            SelectedConfigurationCommand = new DelegateCommand<ConfigurationDetails>((OnSubConfigurationSelected) =>
            {
                SelectedConfiguration(OnSubConfigurationSelected);
            });

            DeletePendingSubmissionCommand = new DelegateCommand<ConfigurationDetails>((OnSubConfigurationSelected) =>
            {
                ClearPendingSubmissionByConfig(OnSubConfigurationSelected);
            });

            // Flips the master flag and copies it to SubConfigurationsExpanded. From false, one
            // press sets both to true and the next press sets both back to false.
            ExpandCollapseAllCommand = new DelegateCommand(() =>
            {
                ExpandCollapseAll = !ExpandCollapseAll;
                SubConfigurationsExpanded = ExpandCollapseAll;
            });
        }

        #region Methods

        public void OnNavigatedFrom(INavigationParameters parameters) { }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_CONFIGURATIONS_SCREEN);
            // With no selected site nothing is loaded and IsLoading is left as it was.
            if (App.Instance.SelectedSite is not null)
            {
                SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                // Set here so the busy state shows before the background thread reaches the
                // loader; LoadConfigurations clears it on every path after its own site check.
                IsLoading = true;
                // Loading is started from a separate raised-priority thread so the page appears at once;
                // the async void loader itself is posted back to the UI thread.
                var uiContext = SynchronizationContext.Current;
                Task.Factory.StartNew(() =>
                {
                    Thread thread = new(() =>
                    {
                        if (uiContext is not null)
                            uiContext.Post(_ => LoadConfigurations(), null);
                        else
                            LoadConfigurations();
                    });
                    thread.Priority = ThreadPriority.AboveNormal;
                    thread.Start();
                });
            }
        }

        /// <summary>
        /// Listview item selection event
        /// </summary>
        /// <param name="selectedSubConfiguration"></param>
        private void SelectedConfiguration(ConfigurationDetails selectedSubConfiguration)
        {
            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_SUBCONFIGURATION_SELECTED);
            // The metric is reported before the null check, so a null selection still counts.
            if (selectedSubConfiguration is not null)
            {
                // Clears any reading left from an earlier capture before the samples page opens.
                App.CameraCaptureResponse.ImageReadingValue = null;
                // The samples page receives this item's id and name as the SubConfigId and
                // SubConfigName parameters.
                mNavigationService.NavigateAsync("SamplesEntryPage", new NavigationParameters() { { "SubConfigId", selectedSubConfiguration.SubConfigId },
                                                                                                  { "SubConfigName", selectedSubConfiguration.SubConfigName } });
            }
        }

        private async void ClearPendingSubmissionByConfig(ConfigurationDetails selectedSubConfiguration)
        {
            // Items without pending submissions are ignored, so no dialog appears for them.
            if (selectedSubConfiguration is not null && selectedSubConfiguration.HasPendingSubmissions)
            {
                var ispoppedup = await App.Instance.DisplayAlertMessageAsync(string.Format(Resources.AppResources.dlgAlert_Body_DISCARD_RECORD_ALERT, "Google Play Store"),
                    Resources.AppResources.dlgAlert_Option_OK,
                    Resources.AppResources.dlgAlert_Option_Cancel_Caps,
                    Resources.AppResources.txtDiscardChanges);
                // Records are deleted only when the alert call returns true.
                if (ispoppedup)
                {
                    mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_CLEARING_PENDING_SUBMISSIONS);
                    // Deletes every pending record for this sub-configuration within the selected
                    // site. It then recomputes the flags for the whole site, so the item flag and
                    // the header flag update together.
                    await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, selectedSubConfiguration.SubConfigId);
                    UpdatePendingSubmissions(App.Instance.SelectedSite.SiteId);
                }
            }
        }

        /// <summary>
        /// Gets the response from DB and records to the UI list
        /// </summary>
        /// <returns></returns>
        private async void LoadConfigurations()
        {
            var selectedSite = App.Instance.SelectedSite;
            if (selectedSite is null)
                return;
            IsLoading = true;
            await Task.Delay(100);
            var response = await mConfigurationSetupRepository.GetSubConfigurationBySiteIdAsync(selectedSite.SiteId);
            // A null or empty reply hides both lists; the earlier SubConfigurations items are
            // kept, only hidden.
            if (response is null || response.Count == 0)
            {
                ShowHidePendingSubmissions = false;
                IsVisibleSubConfigurations = false;
                IsLoading = false;
                return;
            }
            // Rows are filtered again by site id and sorted by SubConfigName, so names C, A, B
            // show as A, B, C. If the filter removes every row, the page is hidden as in the
            // branch above.
            var subConfigurations = response.Where(c => c.SiteId == selectedSite.SiteId).OrderBy(c => c.SubConfigName).ToList();
            if (subConfigurations.Count == 0)
            {
                ShowHidePendingSubmissions = false;
                IsVisibleSubConfigurations = false;
                IsLoading = false;
                return;
            }
            else
            {
                var uiSubConfigurations = subConfigurations.ToUIModel();
                // Replacing the collection raises a single SubConfigurations change for the whole
                // list.
                SubConfigurations = new ObservableCollection<ConfigurationDetails>(uiSubConfigurations);
                // Started without awaiting, so the list becomes visible and IsLoading turns false
                // before the pending flags arrive; the flags then update the items already shown.
                UpdatePendingSubmissions(selectedSite.SiteId);
                IsVisibleSubConfigurations = true;
                IsLoading = false;
            }
        }

        private async void UpdatePendingSubmissions(long siteId)
        {
            // The reply is used as a set of sub-configuration ids that have pending records.
            var pendingSubmission = await mMeasurementInstanceRepository.HasPendingSubmissionsAsync(siteId);
            // Example: a reply of ids {5, 9} with items 5, 7 and 9 marks 5 and 9 true and 7 false,
            // and shows the header.
            if (pendingSubmission is not null && pendingSubmission.Count > 0)
            {
                ShowHidePendingSubmissions = true;
                foreach (var item in SubConfigurations)
                {
                    if (pendingSubmission.Contains(item.SubConfigId))
                    {
                        item.HasPendingSubmissions = true;
                    }
                    else
                    {
                        item.HasPendingSubmissions = false;
                    }
                }
            }
            else
            {
                // A null or empty reply clears every item's flag, so flags left from before a
                // discard disappear.
                ShowHidePendingSubmissions = false;
                foreach (var item in SubConfigurations)
                {
                    item.HasPendingSubmissions = false;
                }
            }
        }

        #endregion Methods
    }
}
