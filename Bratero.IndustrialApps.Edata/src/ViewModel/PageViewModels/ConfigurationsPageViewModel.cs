/*
 * Lists the sub-configurations of the currently selected site, marks which of them have pending
 * submissions, and lets the user open one or discard its pending records. OnNavigatedTo sets the
 * site title and starts LoadConfigurations on a separate thread, which waits briefly, fetches the
 * site's sub-configurations, sorts them by name and publishes them as SubConfigurations.
 * UpdatePendingSubmissions then sets each item's HasPendingSubmissions flag and the page-wide
 * ShowHidePendingSubmissions flag. ClearPendingSubmissionByConfig depends on those flags and
 * reruns UpdatePendingSubmissions after deleting. App.Instance.SelectedSite is the shared state
 * that every step reads.
 */
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Extensions;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class ConfigurationsPageViewModel : ViewModelBase, INavigationAware
    {
        #region Fields
        private string mSelectedSiteTitle;
        private bool mExpandCollapseAll;
        private bool mSubConfigurationsExpanded;
        private bool mIsVisibleSubConfigurations;
        private bool mShowHidePendingSubmissions;
        /// <summary>
        /// Created on first read by the SubConfigurations getter, so bindings never see null before
        /// loading finishes.
        /// </summary>
        private ObservableCollection<ConfigurationDetails> mSubConfigurations;
        private IAppDiagnosticsService mAppDiagnostics;
        private readonly IConfigurationSetupRepository mConfigurationSetupRepository;
        private readonly IMeasurementInstanceRepository mMeasurementInstanceRepository;
        #endregion

        #region Properties
        public string SelectedSiteTitle
        {
            get => mSelectedSiteTitle;
            set
            {
                if (mSelectedSiteTitle == value)
                    return;

                mSelectedSiteTitle = value;
                RaisePropertyChanged(nameof(SelectedSiteTitle));
            }
        }

        public ObservableCollection<ConfigurationDetails> SubConfigurations
        {
            get => mSubConfigurations ?? (mSubConfigurations = new ObservableCollection<ConfigurationDetails>());
            set
            {
                if (mSubConfigurations == value)
                    return;

                mSubConfigurations = value;
                RaisePropertyChanged(nameof(SubConfigurations));
            }
        }

        public bool ExpandCollapseAll
        {
            get => this.mExpandCollapseAll;
            set
            {
                if (value == this.mExpandCollapseAll)
                    return;
                this.mExpandCollapseAll = value;
                RaisePropertyChanged(nameof(ExpandCollapseAll));
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged even when the value is unchanged, so the view is told
        /// again on every toggle.
        /// </summary>
        public bool SubConfigurationsExpanded
        {
            get
            {
                return mSubConfigurationsExpanded;
            }
            set
            {
                mSubConfigurationsExpanded = value;
                RaisePropertyChanged("SubConfigurationsExpanded");
            }
        }

        public bool IsVisibleSubConfigurations
        {
            get => mIsVisibleSubConfigurations;
            set
            {
                mIsVisibleSubConfigurations = value;
                RaisePropertyChanged(nameof(IsVisibleSubConfigurations));
            }
        }

        public bool ShowHidePendingSubmissions
        {
            get
            {
                return mShowHidePendingSubmissions;
            }
            set
            {
                mShowHidePendingSubmissions = value;
                RaisePropertyChanged("ShowHidePendingSubmissions");
            }
        }

        #endregion

        #region Commands
        public DelegateCommand<ConfigurationDetails> DeletePendingSubmissionCommand { get; }
        public DelegateCommand<ConfigurationDetails> SelectedConfigurationCommand { get; }
        public DelegateCommand ExpandCollapseAllCommand { get; }
        #endregion

        #region Constructor
        public ConfigurationsPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService,
            IConfigurationSetupRepository configurationSetupRepository, IMeasurementInstanceRepository measurementInstanceRepository) : base(navigationService, appDiagnosticsService)
        {
            this.Title = "Configurations Page";

            this.mConfigurationSetupRepository = configurationSetupRepository;
            this.mMeasurementInstanceRepository = measurementInstanceRepository;
            mAppDiagnostics = appDiagnosticsService;

            // The lambda parameter is the tapped ConfigurationDetails and is passed straight
            // through.
            this.SelectedConfigurationCommand = new DelegateCommand<ConfigurationDetails>(OnSubConfigurationSelected =>
            {
                SelectedConfiguration(OnSubConfigurationSelected);
            });

            this.DeletePendingSubmissionCommand = new DelegateCommand<ConfigurationDetails>(OnSubConfigurationSelected =>
            {
                ClearPendingSubmissionByConfig(OnSubConfigurationSelected);
            });


            // Flips ExpandCollapseAll first and then copies it into SubConfigurationsExpanded, so
            // both stay equal after each tap: false becomes true and true becomes false.
            this.ExpandCollapseAllCommand = new DelegateCommand(() =>
            {
                this.ExpandCollapseAll = !this.ExpandCollapseAll;
                this.SubConfigurationsExpanded = ExpandCollapseAll;
            });
        }
        #endregion

        #region Methods
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_CONFIGURATIONS_SCREEN);

            // Without a selected site nothing loads, and the title and list keep their previous
            // values.
            if (App.Instance.SelectedSite != null)
            {
                this.SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                // Set here so the busy state shows at once; LoadConfigurations sets it again and
                // clears it when its work ends.
                this.IsLoading = true;

                // StartNew only launches a dedicated thread at AboveNormal priority, so navigation
                // returns without waiting for the load.
                Task.Factory.StartNew(() =>
                {
                    Thread thread = new Thread(new ThreadStart(LoadConfigurations))
                    {
                        Priority = ThreadPriority.AboveNormal
                    };
                    thread.Start();
                });
            }
        }

        private void SelectedConfiguration(ConfigurationDetails selectedSubConfiguration)
        {
            // The metric is reported even when the argument is null and no navigation follows.
            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_SUBCONFIGURATION_SELECTED, 1);

            if (selectedSubConfiguration != null)
            {
                // Clears any earlier camera reading so the samples page does not reuse it for the
                // new sub-configuration.
                App.CameraCaptureResponse.ImageReadingValue = null;
                string ScreenName = nameof(Views.SamplesEntryPage);
                // The samples page receives the chosen item's id and name under these keys.
                var navigationParams = new NavigationParameters
                {
                    { "SubConfigId", selectedSubConfiguration.SubConfigId },
                    { "SubConfigName", selectedSubConfiguration.SubConfigName }
                };

                NavigateTo(ScreenName, navigationParams);
            }
        }

        private async void ClearPendingSubmissionByConfig(ConfigurationDetails selectedSubConfiguration)
        {
            // HasPendingSubmissions is set by UpdatePendingSubmissions, so this is a no-op for
            // items without pending records.
            if (selectedSubConfiguration != null && selectedSubConfiguration.HasPendingSubmissions)
            {
                var discardRecord = await App.Instance.DisplayAlertMessageAsync(string.Format(AppResources.dlgAlert_Body_DISCARD_RECORD_ALERT, "Google Play Store"), AppResources.dlgAlert_Option_OK, AppResources.dlgAlert_Option_Cancel_Caps, AppResources.txtDiscardChanges);

                // Nothing is deleted unless the dialog result is true.
                if (discardRecord)
                {
                    mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_CLEARING_PENDING_SUBMISSIONS, 1);
                    await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, selectedSubConfiguration.SubConfigId);
                    // Recomputes the flags for the whole site, which clears this item's flag and
                    // hides ShowHidePendingSubmissions if no other item still has pending records.
                    UpdatePendingSubmissions(App.Instance.SelectedSite.SiteId);
                }
            }
        }

        /// <summary>
        /// Runs on the thread started by OnNavigatedTo; Task.Run is not awaited, so this method
        /// returns at once and the work continues on the thread pool.
        /// </summary>
        private void LoadConfigurations()
        {
            if (App.Instance.SelectedSite != null)
            {
                Task.Run(async () =>
                {
                    // The site is checked again after the one-second delay, because the selection
                    // may have been cleared in the meantime.
                    await Task.Delay(1000);

                    if (App.Instance.SelectedSite != null)
                    {
                        this.IsLoading = true;
                        List<EdataSubConfigurationEntity> listSubConfigurations = new List<EdataSubConfigurationEntity>();
                        listSubConfigurations = await mConfigurationSetupRepository.GetSubConfigurationBySiteIdAsync(App.Instance.SelectedSite.SiteId);

                        // When the repository returns null or an empty list, SubConfigurations and
                        // IsVisibleSubConfigurations keep their previous values, and only
                        // IsLoading is reset.
                        if (listSubConfigurations != null && listSubConfigurations.Count > 0)
                        {
                            this.SubConfigurations = new ObservableCollection<ConfigurationDetails>();
                            // Keeps only entries whose SiteId equals the selected site's id, even
                            // though the query was already by site.
                            List<EdataSubConfigurationEntity> listSubConfiguration = listSubConfigurations.Where(c => c.SiteId == App.Instance.SelectedSite.SiteId)?.ToList();

                            if (listSubConfiguration != null && listSubConfiguration.Count > 0)
                            {
                                // Sorts ascending by name, so names "B", "A" are shown as "A",
                                // "B".
                                listSubConfiguration = listSubConfiguration.OrderBy(c => c.SubConfigName).ToList();
                                this.SubConfigurations = new ObservableCollection<ConfigurationDetails>(listSubConfiguration.ToUIModel());

                                // Flags are applied after SubConfigurations is replaced, because
                                // UpdatePendingSubmissions sets them on the items of the current
                                // collection.
                                this.UpdatePendingSubmissions(App.Instance.SelectedSite.SiteId);
                                this.IsVisibleSubConfigurations = true;
                            }
                            else
                            {
                                // The reached-but-empty case hides both the list and the
                                // pending-submissions indicator.
                                ShowHidePendingSubmissions = false;
                                this.IsVisibleSubConfigurations = false;
                            }
                        }
                    }
                    // Reached on every path inside the task, including when the site was cleared
                    // during the delay.
                    this.IsLoading = false;
                });
            }
        }

        /// <summary>
        /// The repository result is used as a set of SubConfigIds that have pending records. For
        /// example, if it holds {5} and the list has ids 3 and 5, item 5 is flagged true and item 3
        /// false.
        /// </summary>
        private async void UpdatePendingSubmissions(long siteId)
        {
            var listSubConfigsWithAPendingRecord = await mMeasurementInstanceRepository.HasPendingSubmissionsAsync(siteId);

            // On a null or empty result every item is reset to false, so stale flags do not remain
            // after a deletion.
            if (listSubConfigsWithAPendingRecord != null && listSubConfigsWithAPendingRecord.Count > 0)
            {
                ShowHidePendingSubmissions = true;
                foreach (ConfigurationDetails subConfig in SubConfigurations)
                {
                    if (listSubConfigsWithAPendingRecord.Contains(subConfig.SubConfigId))
                        subConfig.HasPendingSubmissions = true;
                    else
                        subConfig.HasPendingSubmissions = false;
                }
            }
            else
            {
                ShowHidePendingSubmissions = false;
                foreach (ConfigurationDetails subConfig in SubConfigurations)
                    subConfig.HasPendingSubmissions = false;
            }
        }
        #endregion
    }
}
