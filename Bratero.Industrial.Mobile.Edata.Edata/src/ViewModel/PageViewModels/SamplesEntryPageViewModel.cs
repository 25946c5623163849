using Bratero.Industrial.Mobile.Edata.Edata.CustomControls;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Bratero.Industrial.Mobile.Edata.Edata.Views;
using Bratero.Industrial.Mobile.Edata.Edata.Views.Platform.Components;
using Bratero.IndustrialPlatform.Library.Base.Annotations;
using Bratero.IndustrialPlatform.Library.CalculationForApps;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DeviceInfo = Microsoft.Maui.Devices.DeviceInfo;
using DevicePlatform = Microsoft.Maui.Devices.DevicePlatform;
using RadPicker = Bratero.Industrial.Mobile.Edata.Edata.CustomControls.RadPicker;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class SamplesEntryPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region INITIALIZE_VARIABLES

        private string mSelectedSiteTitle;
        private string mConfigurationHeaderTitle;
        private string mGeneralCommentText;
        private string mLoadingMessage;
        private bool mIsGeneralCommentVisible;
        /// <summary>
        /// Parsed from the "SubConfigId" navigation parameter; every repository query here and
        /// every reading or annotation entity built here is keyed on it.
        /// </summary>
        private Guid mSubConfigId;
        /// <summary>
        /// Backs CollectionDate, the timestamp put on pending and submitted readings and
        /// annotations; submitted delivery-volume readings use their own
        /// MeasurementInstanceDateTime instead.
        /// </summary>
        private DateTime mCollectionDate;
        private bool mShowClearButton;
        /// <summary>
        /// Written by the CurrentDateTime setter, but the getter reads the clock, so a value stored
        /// here is never read back through the property.
        /// </summary>
        private DateTime mCurrentDateTime;
        private DateTime mMeasurementInstanceCurrentDateTime;
        private DateTime mMeasurementInstanceDateTime;
        private bool mIsEnabledCollectionDate;
        private bool mEnableReload;
        private IConfigurationSetupRepository mConfigurationSetupRepository;
        private IMeasurementInstanceRepository mMeasurementInstanceRepository;
        private EdataAppDiagnosticServices mAppDiagnostics;
        private INavigationService mNavigationService;
        private ISyncActionRepository mSyncActionRepository;
        /// <summary>
        /// Holds the full list ordered by SequenceNumber once a load finishes. Filtering replaces
        /// only CollectionMeasurementReadingsSource, so Save, Calculate, ClearReading and the focus
        /// helpers always work on every entry, not only the visible ones.
        /// </summary>
        private ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings;
        /// <summary>
        /// Holds either the same collection as MeasurementReadings or a search result;
        /// FilterMeasurementReadings always assigns a new collection here rather than editing the
        /// current one.
        /// </summary>
        private ObservableCollection<ContextPointAndMeasurement> mCollectionMeasurementReadingsSource;
        /// <summary>
        /// Rebuilt on each load from every measurement that has a formula. Each map links a source
        /// (From) measurement instance to a calculated (To) instance through a variable name;
        /// EntryTextChanged looks maps up by From and Calculate by To.
        /// </summary>
        private List<EdataMeasurementInstanceCalculationMapsEntity> mMeasurementCalculationMaps;
        /// <summary>
        /// Set by Reload and cleared by OnNavigatedTo and ClearReading. While true,
        /// PendingOrReload* query all saved data instead of only pending data, and Save also
        /// submits entries and context points that had reload data even when they are now empty.
        /// </summary>
        private bool mIsReload;
        private ObservableCollection<MeasurementContextPoint> mMeasurementContextPoints;
        /// <summary>
        /// Turned on by LoadData when saved readings or annotations already exist at the selected
        /// date; only the ShowHideDateTimeValidation command turns it back off.
        /// </summary>
        private bool mIsDateTimeVaildationVisible;
        private IEnumerable<MeasurementGroup> mMeasurementsByContextPoints;
        /// <summary>
        /// True when the general comment or any context-point annotation holds text; recomputed by
        /// LoadData and SaveGeneralAndCPAnnotation, and cleared after a successful Save.
        /// </summary>
        private bool mIsEmptyOrFillAnnotations;
        /// <summary>
        /// Ties together every submitted reading, annotation and sync action of one Save. When
        /// reloading it is taken from the reload data, otherwise Save creates one when it is null;
        /// ClearReading resets it to null.
        /// </summary>
        private Guid? mCollectionId;
        private string mSearchMeasurementText;
        /// <summary>
        /// Pending readings (or, when reloading, all readings) for the sub-configuration, narrowed
        /// by LoadData to those at the latest timestamp; null when no saved data exists.
        /// </summary>
        private List<EdataMeasurementReadingEntity> mPendingOrReloadReading;
        /// <summary>
        /// Same as the reading list but for annotations; when nothing matches at the latest
        /// timestamp, LoadData puts the reload annotations for CollectionDate here instead.
        /// </summary>
        private List<EdataContextPointAnnotationEntity> mPendingOrReloadAnnotations;
        /// <summary>
        /// One-digit-mantissa scientific format: 500 formats as "5E+2" and 20000 as "2E+4".
        /// </summary>
        private const string DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA = "{0:0E+0}";
        /// <summary>
        /// Values at or below this get a "&lt;" prefix when formatted, so 1000 itself becomes
        /// "&lt;1E+3".
        /// </summary>
        private const int MINIMUM_TOTAL_AEROBIC_BACTERIA_READING = 1000;
        /// <summary>
        /// Values at or above this get a "&gt;" prefix, so 1000000 itself becomes "&gt;1E+6".
        /// </summary>
        private const int MAXIMUM_TOTAL_AEROBIC_BACTERIA_READING = 1000000;
        /// <summary>
        /// The current search result, ordered by SequenceNumber; null when no search is active or
        /// after a Save.
        /// </summary>
        private List<ContextPointAndMeasurement> mFilteredList;
        /// <summary>
        /// Assigned at the end of every constructor call, so it points at the most recently created
        /// instance.
        /// </summary>
        public static SamplesEntryPageViewModel Instance;
        /// <summary>
        /// True while a non-empty search result is shown; EntryFocused then skips the full-list
        /// navigation in ScrollNextItem.
        /// </summary>
        private bool isTogledfromSearch;
        /// <summary>
        /// Every call in this class uses ?., so when no command is assigned the focus request is
        /// skipped.
        /// </summary>
        public Command entryFocusedCommand { get; set; }
        /// <summary>
        /// Executed without a null check when LoadData publishes its results, so it must be
        /// assigned before a load finishes.
        /// </summary>
        public Command collectionGDescriptorsCommand { get; set; }

        #endregion INITIALIZE_VARIABLES

        #region PRIVATE_PROPERTY

        /// <summary>
        /// Starts true and is set false only when the sub-configuration has no context points.
        /// </summary>
        private bool mHasMeasurements = true;

        /// <summary>
        /// Held by ClearReading while it resets the date fields and every entry.
        /// </summary>
        private readonly object syncLock = new object();

        #endregion PRIVATE_PROPERTY

        #region PUBLIC_PROPERTIES

        public DelegateCommand FilterMeasurementReadingsCommand { get; }
        public DelegateCommand ClearTextCommand { get; }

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

        public bool ShowClearButton
        {
            get => mShowClearButton;
            set
            {
                mShowClearButton = value;
                RaisePropertyChanged(nameof(ShowClearButton));
            }
        }

        /// <summary>
        /// The setter reads Length on the value, so it must not be null; clearing is done by
        /// assigning string.Empty, as ClearTextCommand, OnNavigatedTo and Save do.
        /// </summary>
        public string SearchMeasurementText
        {
            get
            {
                return mSearchMeasurementText;
            }
            set
            {
                mSearchMeasurementText = value;
                // The clear button shows for any non-empty text, even though filtering starts only
                // at three characters.
                ShowClearButton = mSearchMeasurementText.Length > 0;
                RaisePropertyChanged(nameof(SearchMeasurementText));
            }
        }

        public string ConfigurationHeaderTitle
        {
            get => mConfigurationHeaderTitle;
            set
            {
                mConfigurationHeaderTitle = value;
                RaisePropertyChanged(nameof(ConfigurationHeaderTitle));
            }
        }

        public string LoadingMessage
        {
            get => mLoadingMessage;
            set
            {
                mLoadingMessage = value;
                RaisePropertyChanged(nameof(LoadingMessage));
            }
        }

        public DateTime CollectionDate
        {
            get => mCollectionDate;
            set
            {
                if (mCollectionDate == value)
                    return;

                mCollectionDate = value;
                RaisePropertyChanged(nameof(CollectionDate));
            }
        }

        /// <summary>
        /// The getter always returns the current clock time; the setter only stores into
        /// mCurrentDateTime and raises the change notification.
        /// </summary>
        public DateTime CurrentDateTime
        {
            get => System.DateTime.Now;
            set
            {
                mCurrentDateTime = value;
                RaisePropertyChanged(nameof(CurrentDateTime));
            }
        }

        /// <summary>
        /// Like CurrentDateTime, the getter returns the clock, so ClearReading and LoadData copy
        /// the current time rather than the value they assigned.
        /// </summary>
        public DateTime MeasurementInstanceCurrentDateTime
        {
            get
            {
                return DateTime.Now;
            }
            set
            {
                mMeasurementInstanceCurrentDateTime = value;
                RaisePropertyChanged(nameof(MeasurementInstanceCurrentDateTime));
            }
        }

        public DateTime MeasurementInstanceDateTime
        {
            get => mMeasurementInstanceDateTime;
            set
            {
                mMeasurementInstanceDateTime = value;
                RaisePropertyChanged(nameof(MeasurementInstanceDateTime));
            }
        }

        public bool IsEnabledCollectionDate
        {
            get
            {
                return mIsEnabledCollectionDate;
            }
            set
            {
                if (mIsEnabledCollectionDate == value)
                    return;

                mIsEnabledCollectionDate = value;
                RaisePropertyChanged(nameof(IsEnabledCollectionDate));
            }
        }

        /// <summary>
        /// False only after a reload that found saved data, so a second reload is offered only once
        /// Save has run or a fresh load found nothing to reload.
        /// </summary>
        public bool EnableReload
        {
            get
            {
                return mEnableReload;
            }
            set
            {
                if (mEnableReload == value)
                    return;
                mEnableReload = value;
                RaisePropertyChanged(nameof(EnableReload));
            }
        }

        public string GeneralCommentText
        {
            get
            {
                return mGeneralCommentText;
            }
            set
            {
                if (mGeneralCommentText == value)
                    return;

                mGeneralCommentText = value;

                RaisePropertyChanged(nameof(GeneralCommentText));
            }
        }

        public bool IsGeneralCommentVisible
        {
            get
            {
                return mIsGeneralCommentVisible;
            }
            set
            {
                if (mIsGeneralCommentVisible == value)
                    return;

                mIsGeneralCommentVisible = value;

                RaisePropertyChanged(nameof(IsGeneralCommentVisible));
            }
        }

        public ObservableCollection<MeasurementContextPoint> MeasurementContextPoints
        {
            get
            {
                return mMeasurementContextPoints;
            }
            set
            {
                if (mMeasurementContextPoints == value)
                    return;

                mMeasurementContextPoints = value;

                RaisePropertyChanged(nameof(MeasurementContextPoints));
            }
        }

        public ObservableCollection<ContextPointAndMeasurement> MeasurementReadings
        {
            get => mMeasurementReadings;
            set
            {
                mMeasurementReadings = value;
                RaisePropertyChanged(nameof(MeasurementReadings));
            }
        }

        public ObservableCollection<ContextPointAndMeasurement> CollectionMeasurementReadingsSource
        {
            get => mCollectionMeasurementReadingsSource;
            set
            {
                mCollectionMeasurementReadingsSource = value;
                RaisePropertyChanged(nameof(CollectionMeasurementReadingsSource));
            }
        }

        public bool IsDateTimeVaildationVisible
        {
            get
            {
                return mIsDateTimeVaildationVisible;
            }
            set
            {
                if (mIsDateTimeVaildationVisible == value)
                    return;

                mIsDateTimeVaildationVisible = value;
                RaisePropertyChanged(nameof(IsDateTimeVaildationVisible));
            }
        }

        public IEnumerable<MeasurementGroup> MeasurementsByContextPoints
        {
            get
            {
                return mMeasurementsByContextPoints;
            }
            set
            {
                if (mMeasurementsByContextPoints == value)
                    return;

                mMeasurementsByContextPoints = value;

                RaisePropertyChanged(nameof(MeasurementsByContextPoints));
            }
        }

        public bool IsEmptyOrFillAnnotations
        {
            get
            {
                return mIsEmptyOrFillAnnotations;
            }
            set
            {
                if (mIsEmptyOrFillAnnotations == value)
                    return;

                mIsEmptyOrFillAnnotations = value;

                RaisePropertyChanged(nameof(IsEmptyOrFillAnnotations));
            }
        }

        /// <summary>
        /// Not raised only on change: every assignment notifies listeners.
        /// </summary>
        public bool HasMeasurements
        {
            get => mHasMeasurements;
            set
            {
                mHasMeasurements = value;
                RaisePropertyChanged(nameof(HasMeasurements));
            }
        }

        #endregion PUBLIC_PROPERTIES

        #region COMMANDS

        public DelegateCommand<ContextPointAndMeasurement> ToggleMeasurementCommentCommand { get; private set; }
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryUnFocusedCommand { get; private set; }
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryFocusedCommand { get; private set; }
        public DelegateCommand<string> GeneralAnnotationUnFocusedCommand { get; private set; }
        public DelegateCommand<MeasurementContextPoint> CPAnnotationUnFocusedCommand { get; private set; }
        public DelegateCommand SelectedTABParameterCommand { get; }
        public DelegateCommand ReloadDataCommand { get; }
        public DelegateCommand GeneralCommentCommand { get; }
        public DelegateCommand SaveCommand { get; }
        public DelegateCommand BackCommand { get; }
        public DelegateCommand<ContextPointAndMeasurement> ToggleImageCaptureCommand { get; }
        public DelegateCommand<ContextPointAndMeasurement> ToggleHistoricalReadingsCommand { get; }
        public DelegateCommand<MeasurementReading> HistoricalCommentViewCommand { get; }
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryTextChangeCommand { get; }
        public DelegateCommand<object> ShowOptionPickerCommand { get; }
        public DelegateCommand<DateTime?> DateChangedCommand { get; }
        public DelegateCommand ShowHideDateTimeValidation { get; }
        public DelegateCommand<object> ToggleExpandAndCollapseAllCommand { get; }

        #endregion COMMANDS

        #region CONSTRUCTOR

        /// <summary>
        /// Stores the navigation service, diagnostics and repositories, wires every command to its
        /// handler, and publishes this object through the static Instance field.
        /// </summary>
        public SamplesEntryPageViewModel(INavigationService navigationService, EdataAppDiagnosticServices appDiagnosticsService, IConfigurationSetupRepository configurationSetupRepository, IMeasurementInstanceRepository measurementInstanceRepository, ISyncActionRepository syncActionRepository) : base(navigationService, appDiagnosticsService)
        {
            this.Title = "SamplesEntryPage";
            mConfigurationSetupRepository = configurationSetupRepository;
            mMeasurementInstanceRepository = measurementInstanceRepository;
            mAppDiagnostics = appDiagnosticsService;
            mNavigationService = navigationService;
            mSyncActionRepository = syncActionRepository;

            // Reload asks for confirmation itself, so this command only starts that flow.
            ReloadDataCommand = new DelegateCommand(() =>
            {
                Reload();
            });
            GeneralCommentCommand = new DelegateCommand(() =>
            {
                IsGeneralCommentVisible = !IsGeneralCommentVisible;
            });
            // The command awaits Save, which catches its own exceptions and reports them through a
            // snack bar.
            SaveCommand = new DelegateCommand(async () =>
            {
                await Save();
            });

            ClearTextCommand = new DelegateCommand(() =>
            {
                SearchMeasurementText = string.Empty;
            });

            BackCommand = new DelegateCommand(async () =>
            {
                await mNavigationService.GoBackAsync();
            });

            // Leaving an entry stores it as a Pending reading, or deletes the Pending reading when
            // the entry is empty.
            MeasurementEntryUnFocusedCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementInstance) =>
            {
                await EntryUnFocused(measurementInstance);
            });

            // EntryFocused is synchronous, so the lambda runs entirely before the command returns.
            MeasurementEntryFocusedCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementInstance) =>
            {
                EntryFocused(measurementInstance);
            });

            // The general annotation is stored as Pending with type CONFIGURATION and no context
            // point as soon as its editor loses focus.
            GeneralAnnotationUnFocusedCommand = new DelegateCommand<string>(async (genralAnnotation) =>
            {
                await SaveGeneralAndCPAnnotation(null, genralAnnotation, AnnotationType.CONFIGURATION);
            });

            FilterMeasurementReadingsCommand = new DelegateCommand(FilterMeasurementReadings);

            // A context-point annotation is stored as Pending with type READING; the context point
            // passed in must not be null, because the delete branch reads its id.
            CPAnnotationUnFocusedCommand = new DelegateCommand<MeasurementContextPoint>(async (measurementInstance) =>
            {
                await SaveGeneralAndCPAnnotation(measurementInstance, null, AnnotationType.READING);
            });

            ToggleMeasurementCommentCommand = new DelegateCommand<ContextPointAndMeasurement>((measurement) =>
            {
                measurement.IsCommentVisible = !measurement.IsCommentVisible;
            });

            ToggleHistoricalReadingsCommand = new DelegateCommand<ContextPointAndMeasurement>((measurementCP) =>
            {
                measurementCP.IsHistoryVisible = !measurementCP.IsHistoryVisible;
            });

            // Historical annotations are shown only when they have text; empty ones give no alert.
            HistoricalCommentViewCommand = new DelegateCommand<MeasurementReading>((measurementReading) =>
            {
                if (!string.IsNullOrEmpty(measurementReading.Annotation))
                {
                    App.Instance.DisplayAlert(measurementReading.Annotation, AppResources.dlgAlert_Option_OK, AppResources.txtAnnotation);
                }
            });

            // Before opening the camera page, camera and storage write permissions are checked and
            // requested, and the current orientation is saved on App.
            ToggleImageCaptureCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementCP) =>
            {
                mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_RBI_MEASUREMENT_SELECTED, 1);
                // The camera permission is always requested after the check; a granted request
                // overrides whatever the check returned.
                var cameraStatus = await Permissions.CheckStatusAsync<Permissions.Camera>();
                if (PermissionStatus.Granted == await Permissions.RequestAsync<Permissions.Camera>())
                {
                    cameraStatus = PermissionStatus.Granted;
                }

                // Storage write permission is requested only when the check did not already report
                // it as granted.
                var storageStatus = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
                if (storageStatus != PermissionStatus.Granted)
                {
                    if (PermissionStatus.Granted == await Permissions.RequestAsync<Permissions.StorageWrite>())
                    {
                        storageStatus = PermissionStatus.Granted;
                    }
                }

                App.Instance.PreviousPageOrientation = DeviceDisplay.Current.MainDisplayInfo.Orientation;

                if (cameraStatus == PermissionStatus.Granted && storageStatus == PermissionStatus.Granted)
                {
                    // The captured image name is prefixed with the signed-in user's email id
                    // followed by an underscore.
                    App.ImageNameFormat = App.LoggedInUserEmailId + "_";

                    NavigationParameters parameters = new NavigationParameters();
                    // The camera page receives the measurement instance id and unit name; its
                    // result comes back through App.CameraCaptureResponse, which OnNavigatedTo
                    // reads.
                    parameters.Add("MeasurementInstanceId", measurementCP.MeasurementInstanceId);
                    parameters.Add("UnitOfMeasure", measurementCP.UnitName);
                    // The navigation call is not awaited, so the command finishes before the
                    // camera page opens.
                    mNavigationService.NavigateAsync("RBICameraPage", parameters);
                }
                else
                {
                    // On Android with major version 13 or higher the camera page opens even when a
                    // permission was not granted; on other platforms a denied permission leaves
                    // the tap without effect.
                    if (DeviceInfo.Platform == DevicePlatform.Android && (DeviceInfo.Version.Major) >= 13)
                    {
                        App.ImageNameFormat = App.LoggedInUserEmailId + "_";

                        NavigationParameters parameters = new NavigationParameters();
                        parameters.Add("MeasurementInstanceId", measurementCP.MeasurementInstanceId);
                        parameters.Add("UnitOfMeasure", measurementCP.UnitName);
                        mNavigationService.NavigateAsync("RBICameraPage", parameters);
                    }
                }
            });

            MeasurementEntryTextChangeCommand = new DelegateCommand<ContextPointAndMeasurement>((measurementDetails) =>
            {
                EntryTextChanged(measurementDetails);
            });

            ShowOptionPickerCommand = new DelegateCommand<object>(ShowOptionPicker);

            DateChangedCommand = new DelegateCommand<DateTime?>((selectedDateTime) =>
            {
                // ShowDateChangedValidation is async void, so the command returns before the
                // pending records have been moved to the new date.
                ShowDateChangedValidation(selectedDateTime);
            });

            ShowHideDateTimeValidation = new DelegateCommand(() =>
            {
                // CollectionDate is reset to now on the main thread, while the flag below flips
                // straight away on the calling thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CollectionDate = DateTime.Now;
                });

                IsDateTimeVaildationVisible = !IsDateTimeVaildationVisible;
            });

            Instance = this;
        }

        #endregion CONSTRUCTOR

        #region ON_NAVIGATION

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Only acts when a site is selected. It reads the camera result first, takes the title and
        /// id from the parameters, resets the search and both collections, and then starts LoadData
        /// unless the title is empty.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_SAMPLESENTRY_SCREEN, 1);
            if (App.Instance.SelectedSite != null)
            {

                // This runs before the collections are replaced, so the camera value is applied to
                // the entry still in the old list and saved as a Pending reading through
                // EntryUnFocused; the load below then picks it up from the pending data.
                if (App.CameraCaptureResponse.ImageReadingValue != null)
                {
                    string readingText = FormatTotalAerobicBacteriaReading((double)App.CameraCaptureResponse.ImageReadingValue);
                    UpdateRBIReadingValue(App.CameraCaptureResponse.MeasurementInstanceId, readingText);
                }

                SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                // Both "SubConfigName" and "SubConfigId" must be present, and SubConfigId must be
                // a Guid string, otherwise ToString or Guid.Parse throws.
                ConfigurationHeaderTitle = parameters["SubConfigName"].ToString();
                mSubConfigId = Guid.Parse(parameters["SubConfigId"].ToString());

                SearchMeasurementText = string.Empty;
                MeasurementReadings = new ObservableCollection<ContextPointAndMeasurement>();
                CollectionMeasurementReadingsSource = new ObservableCollection<ContextPointAndMeasurement>();

                // With an empty title no load starts and the collections stay empty.
                if (!string.IsNullOrEmpty(ConfigurationHeaderTitle))
                {
                    IsLoading = true;
                    // A fresh navigation always loads pending data, never reload data.
                    mIsReload = false;
                    // LoadData only queues its work with Task.Run, so the loading runs on the
                    // thread pool and this thread ends once the work has been queued.
                    Thread measurementLoadThread = new Thread(LoadData);
                    measurementLoadThread.Priority = ThreadPriority.AboveNormal;
                    measurementLoadThread.Start();
                }
            }
        }

        /// <summary>
        /// When no entry has the given instance id nothing changes; otherwise the value and text
        /// are both set to the formatted text and the entry is saved through EntryUnFocused, which
        /// is not awaited.
        /// </summary>
        private void UpdateRBIReadingValue(long measurementInstanceId, string readingValueText)
        {
            var matchingReading = MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == measurementInstanceId);
            if (matchingReading != null)
            {
                matchingReading.ReadingValue = readingValueText;
                matchingReading.ReadingValueText = readingValueText;
                EntryUnFocused(matchingReading);
            }
        }

        /// <summary>
        /// Picks a "&lt;" prefix, a "&gt;" prefix or none by comparing against the RBI bounds. For
        /// example 500 gives "&lt;5E+2", 20000 gives "2E+4" and 3000000 gives "&gt;3E+6".
        /// </summary>
        private string FormatTotalAerobicBacteriaReading(double bacteriaValue)
        {
            string formattedValue;
            if (bacteriaValue <= MINIMUM_TOTAL_AEROBIC_BACTERIA_READING)
            {
                formattedValue = $"<" + string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);
            }
            else if (bacteriaValue >= MAXIMUM_TOTAL_AEROBIC_BACTERIA_READING)
            {
                formattedValue = $">" + string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);
            }
            else
            {
                formattedValue = string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);
            }
            return formattedValue;
        }

        #endregion ON_NAVIGATION

        #region PRIVATE_METHODS

        /// <summary>
        /// Builds every UI model for the sub-configuration. Repository reads and model building run
        /// on the thread pool; only the final assignments of the collections and groups are posted
        /// to the main thread. The steps depend on mIsReload and mSubConfigId holding their values
        /// when the task starts.
        /// </summary>
        private void LoadData()
        {
            Task.Run(async () =>
            {
                // These property setters raise change notifications from a pool thread.
                LoadingMessage = AppResources.dlgLoadingIndicator_Text_Loading;
                CollectionDate = System.DateTime.Now;
                MeasurementInstanceCurrentDateTime = CollectionDate;

                await Task.Delay(10);
                // Every query below uses mSubConfigId, and PendingOrReload* read mIsReload at this
                // point to choose between pending and full data.
                var measurementContextPoint = await mConfigurationSetupRepository.GetMeasurementContextPointByConfigIdAsync(mSubConfigId);
                mPendingOrReloadReading = await PendingOrReloadMeasurementReading();
                mPendingOrReloadAnnotations = await PendingOrReloadAnnotations();

                List<EdataContextPointAnnotationEntity> pendingReloadAnnotations = null;
                // The full reading history for the sub-configuration; used below for up to three
                // history rows per measurement and as a fallback when restoring current values.
                var reading = await mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(mSubConfigId);
                // The newest timestamp across both lists, or null when both are empty, which
                // decides whether this is a resumed collection or a fresh one.
                DateTime? maxDateTime = MaxDate(mPendingOrReloadReading, mPendingOrReloadAnnotations);

                // When saved data exists, the collection date is moved to its newest timestamp and
                // the date picker is locked.
                if (maxDateTime != null)
                {
                    CollectionDate = (DateTime)maxDateTime;
                    MeasurementInstanceCurrentDateTime = (DateTime)maxDateTime;

                    // Both sides are formatted with EDATA_UI_DATETIME_FORMAT in the en-GB culture,
                    // so a record matches when it equals CollectionDate at that format's precision
                    // rather than to the exact tick.
                    mPendingOrReloadReading = mPendingOrReloadReading.Where(i => i.MeasurementInstanceDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == CollectionDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
                    mPendingOrReloadAnnotations = mPendingOrReloadAnnotations.Where(i => i.MeasurementDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == CollectionDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();

                    // Annotations from earlier saves at CollectionDate, used as a fallback when a
                    // context point or the general comment has no pending annotation.
                    pendingReloadAnnotations = await mMeasurementInstanceRepository.GetReloadContextPointAnnotationByConfigId(mSubConfigId, CollectionDate);

                    // When no pending annotation matched the date, the reload annotations become
                    // the main list and the fallback is dropped, so each lookup below searches
                    // only one list.
                    if (!mPendingOrReloadAnnotations.Any())
                    {
                        mPendingOrReloadAnnotations = pendingReloadAnnotations;
                        pendingReloadAnnotations = null;
                        IsEmptyOrFillAnnotations = false;
                    }

                    IsEnabledCollectionDate = false;
                    if (mIsReload)
                    {
                        if ((mPendingOrReloadReading.Any() || mPendingOrReloadAnnotations.Any()))
                        {
                            // The collection id is taken from the first reading; when there are no
                            // readings it comes from the first annotation. For example, a reload
                            // that finds only annotations reuses the first annotation's
                            // CollectionId.
                            mCollectionId = !mPendingOrReloadReading.Any() ? (!mPendingOrReloadAnnotations.Any() ? (Guid?)null : mPendingOrReloadAnnotations.FirstOrDefault().CollectionId) : mPendingOrReloadReading.FirstOrDefault().CollectionId;
                            // Reload stays disabled only after a reload that found data; every
                            // other path with saved data re-enables it.
                            EnableReload = false;
                        }
                        else
                        {
                            EnableReload = true;
                        }
                    }
                    else
                    {
                        EnableReload = true;
                    }
                }
                else
                {
                    mPendingOrReloadReading = null;
                    mPendingOrReloadAnnotations = null;
                    IsEnabledCollectionDate = true;
                    EnableReload = true;
                    IsEmptyOrFillAnnotations = false;
                }

                if (mPendingOrReloadAnnotations != null && mPendingOrReloadAnnotations.Any())
                {
                    IsEmptyOrFillAnnotations = true;

                    // The general comment comes from the main list's CONFIGURATION annotation,
                    // falling back to the reload annotations; when neither has one,
                    // GeneralCommentText keeps its previous value.
                    var item = mPendingOrReloadAnnotations.FirstOrDefault(i => i.AnnotationType == AnnotationType.CONFIGURATION) ?? pendingReloadAnnotations?.FirstOrDefault(i => i.AnnotationType == AnnotationType.CONFIGURATION);

                    if (item != null)
                    {
                        GeneralCommentText = item.CurrentAnnotation;
                    }

                    // The flag ends true only when the general comment or some annotation actually
                    // has text, not merely when annotation records exist.
                    IsEmptyOrFillAnnotations = !string.IsNullOrEmpty(GeneralCommentText) || mPendingOrReloadAnnotations.Any(i => !string.IsNullOrEmpty(i.CurrentAnnotation));
                }

                // Cleared before the loop so a second load does not keep maps from the first.
                mMeasurementCalculationMaps = new List<EdataMeasurementInstanceCalculationMapsEntity>();
                // Without context points the load ends with HasMeasurements false and the
                // collections left empty.
                if (measurementContextPoint != null && measurementContextPoint.Any())
                {
                    // This local hides the field of the same name; the field receives the result
                    // only when MeasurementReadings is assigned on the main thread below.
                    ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings = new ObservableCollection<ContextPointAndMeasurement>();
                    ObservableCollection<MeasurementContextPoint> mContextPoints = new ObservableCollection<MeasurementContextPoint>();

                    foreach (var measurementCP in measurementContextPoint)
                    {
                        // One repository call per context point, plus further calls per
                        // measurement for options and calculation maps, so loading time grows with
                        // the number of measurements.
                        var measurements = await mMeasurementInstanceRepository.GetMeasurementByCPIdAsync(measurementCP.ContextPointId, mSubConfigId);

                        var contextPointDetails = measurementCP.ToUImodel();
                        mContextPoints.Add(contextPointDetails);

                        if (mPendingOrReloadAnnotations != null && mPendingOrReloadAnnotations.Any())
                        {
                            // A context point's annotation is taken from the main list first and
                            // then from the reload fallback; without a match the point keeps
                            // whatever annotation ToUImodel gave it.
                            var annotation = mPendingOrReloadAnnotations.FirstOrDefault(i => i.ContextPointId == measurementCP.ContextPointId);

                            if (annotation == null && pendingReloadAnnotations != null)
                            {
                                annotation = pendingReloadAnnotations.FirstOrDefault(i => i.ContextPointId == contextPointDetails.ContextPointId);
                            }

                            if (annotation != null)
                            {
                                contextPointDetails.Annotation = annotation.CurrentAnnotation;
                            }
                        }

                        foreach (var measurement in measurements)
                        {

                            ContextPointAndMeasurement cpAndMeasurement = measurement.ToUImodel();
                            // The display name joins the measurement name with the Stui name
                            // unless that is "N/A", and the source name unless that is "Default".
                            // For example "Chlorine" with Stui "N/A" and source "Probe" becomes
                            // "Chlorine | Probe".
                            StringBuilder stringBuilder = new StringBuilder(measurement.MeasurementName);
                            if (measurement.StuiName != "N/A")
                            {
                                stringBuilder.Append(" | ").Append(measurement.StuiName);
                            }
                            if (measurement.SourceName != "Default")
                            {
                                stringBuilder.Append(" | ").Append(measurement.SourceName);
                            }
                            cpAndMeasurement.MeasurementName = stringBuilder.ToString();
                            // Falls back to the context point's name when the measurement has no
                            // sample point name.
                            cpAndMeasurement.EnvisionSamplePointName = measurement.EnvisionSamplePointName ?? contextPointDetails.ContextPointName;

                            // RBI and option measurements are string entries, numeric and
                            // delivery-volume measurements are numeric entries, and every other
                            // type is neither.
                            if (measurement.IsRBI || measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                cpAndMeasurement.IsNumericEntry = false;
                                cpAndMeasurement.IsStringEntry = true;
                            }
                            else if (measurement.EdataMeasurementDataType == MeasurementDataType.NumericValue || measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                            {
                                cpAndMeasurement.IsNumericEntry = true;
                                cpAndMeasurement.IsStringEntry = false;
                            }
                            else
                            {
                                cpAndMeasurement.IsNumericEntry = false;
                                cpAndMeasurement.IsStringEntry = false;
                            }

                            cpAndMeasurement.ContextPointId = contextPointDetails.ContextPointId;
                            cpAndMeasurement.ContextPointName = contextPointDetails.ContextPointName;

                            // At most three history rows per measurement and context point, in the
                            // order the repository returned them.
                            var measurementReading = reading
                                           .Where(i => i.MeasurementInstanceId == measurement.MeasurementInstanceId && i.ContextPointId == measurement.ContextPointId)
                                           .Take(3)
                                           .ToList();

                            if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                // Each option list gets a placeholder at index 0 with OptionId 0
                                // and the name "Select". Save, EntryUnFocused,
                                // SubmitMeasurementReading and ClearReading treat OptionId 0 or
                                // the text "Select" as no selection, and ClearReading relies on
                                // Options[0] existing.
                                var option = (await mMeasurementInstanceRepository.GetMeasurementOptionsByIdAsync(measurement.MeasurementInstanceId, measurement.ContextPointId));
                                cpAndMeasurement.Options = option.ToUIModel();
                                cpAndMeasurement.Options.Insert(0, new OptionsDetails { OptionGroupId = 0, OptionId = 0, OptionName = "Select", OptionResourceName = "" });
                                cpAndMeasurement.SelectedOption = cpAndMeasurement.Options[0];
                                cpAndMeasurement.ReadingValueText = cpAndMeasurement.Options[0].OptionName;

                                // Any readings already on the model get their option id replaced
                                // by the option's name, and the numeric value is cleared so only
                                // the name shows.
                                if (cpAndMeasurement.MeasurementReadings != null && cpAndMeasurement.MeasurementReadings.Any())
                                {
                                    foreach (var mReading in cpAndMeasurement.MeasurementReadings)
                                    {
                                        if (mReading.ReadingValue != null)
                                        {
                                            mReading.ReadingValueText = cpAndMeasurement.Options.FirstOrDefault(i => i.OptionId == mReading.ReadingValue)?.OptionName;
                                            mReading.ReadingValue = null;
                                        }
                                    }
                                }
                            }
                            else if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                            {
                                // Delivery-volume entries carry their own timestamp, starting at
                                // now; on reload it becomes CollectionDate and may be overwritten
                                // below by the saved reading's own time.
                                cpAndMeasurement.MeasurementInstanceDateTime = cpAndMeasurement.CurrentDateTime = System.DateTime.Now;

                                if (mIsReload)
                                {
                                    cpAndMeasurement.MeasurementInstanceDateTime = CollectionDate;
                                }
                            }

                            if (measurementReading != null && measurementReading.Any())
                            {
                                cpAndMeasurement.MeasurementReadings = measurementReading.ToUIModel();
                                // RBI history values are shown as formatted text, for example 5000
                                // as "5E+3", with the numeric value cleared and the row flagged as
                                // RBI.
                                if (measurement.IsRBI)
                                {
                                    foreach (var item in cpAndMeasurement.MeasurementReadings)
                                    {
                                        // Set formated Total Aerobic Bacteria Reading
                                        if (item.ReadingValue != null)
                                        {
                                            // The value goes through ToString and double.Parse in
                                            // the current culture, so it round-trips in whatever
                                            // culture the device uses.
                                            item.ReadingValueText = FormatTotalAerobicBacteriaReading(double.Parse(item.ReadingValue.ToString()));
                                            item.ReadingValue = null;
                                            item.IsRBI = true;
                                        }
                                    }
                                }
                                if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                                {
                                    // Option history rows without text get the name of the option
                                    // whose id matches their value; an id with no match leaves the
                                    // text null.
                                    foreach (var r in cpAndMeasurement.MeasurementReadings)
                                    {
                                        // Set Text of Reading Values if the Text is null
                                        if (r.ReadingValue.HasValue && r.ReadingValueText == null && cpAndMeasurement.Options != null)
                                        {
                                            r.ReadingValueText = cpAndMeasurement.Options.FirstOrDefault(i => i.OptionId == r.ReadingValue)?.OptionName;
                                        }
                                    }
                                }
                                cpAndMeasurement.HasHistoricalReadings = true;
                            }
                            else
                            {
                                cpAndMeasurement.HasHistoricalReadings = false;
                            }

                            // Only calculated measurements load maps; the maps from every such
                            // measurement are gathered into one list.
                            if (!string.IsNullOrEmpty(measurement.Formula))
                            {
                                var measurementCalMap = await mMeasurementInstanceRepository.GetMeasurementCalculationMapsByIdAsync(measurement.MeasurementInstanceId, measurement.ContextPointId);
                                mMeasurementCalculationMaps.AddRange(measurementCalMap);
                            }

                            if (mPendingOrReloadReading != null)
                            {
                                // The current value is restored from the pending or reload reading
                                // for this context point, measurement and sub-configuration.
                                var mReading = mPendingOrReloadReading.FirstOrDefault(i => i.ContextPointId == measurementCP.ContextPointId && i.MeasurementInstanceId == cpAndMeasurement.MeasurementInstanceId && i.SubConfigurationId == mSubConfigId);

                                if (mReading == null && measurementReading != null && measurementReading.Any())
                                {
                                    // Fallback: a history reading whose timestamp equals
                                    // CollectionDate exactly, a stricter test than the formatted
                                    // comparison used above.
                                    mReading = measurementReading.FirstOrDefault(i => i.MeasurementInstanceDateTime == CollectionDate);
                                }

                                if (mReading != null)
                                {
                                    if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                                    {
                                        // An option reading is restored by matching its text to an
                                        // option name, then by matching its value to an option id,
                                        // and falls back to the "Select" placeholder when neither
                                        // matches.
                                        if (mReading.CurrentValueText != null)
                                        {
                                            cpAndMeasurement.SelectedOption = cpAndMeasurement.Options.FirstOrDefault(i => i.OptionName == mReading.CurrentValueText) ?? cpAndMeasurement.Options[0];
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.SelectedOption.OptionName;
                                        }
                                        else if (mReading.CurrentValue != null)
                                        {
                                            cpAndMeasurement.SelectedOption = cpAndMeasurement.Options.FirstOrDefault(i => i.OptionId == mReading.CurrentValue) ?? cpAndMeasurement.Options[0];
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.SelectedOption.OptionName;
                                        }
                                        else
                                        {
                                            cpAndMeasurement.SelectedOption = cpAndMeasurement.Options[0];
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.Options[0].OptionName;
                                        }
                                    }
                                    else if (measurement.IsRBI)
                                    {
                                        if (!string.IsNullOrEmpty(mReading.CurrentValueText))
                                        {
                                            // RBI text is restored only when, with "<" and ">"
                                            // removed, it is digits, "E+", digits; for example
                                            // "<1E+3" is restored, while other text leaves the
                                            // entry empty.
                                            if (CheckReadingIsInExponential(mReading.CurrentValueText))
                                            {
                                                cpAndMeasurement.ReadingValue = mReading.CurrentValueText;
                                                cpAndMeasurement.ReadingValueText = mReading.CurrentValueText;
                                            }
                                        }
                                        else if (mReading.CurrentValue != null)
                                        {
                                            // Without text, the stored number is formatted again,
                                            // so 5000 restores as "5E+3".
                                            cpAndMeasurement.ReadingValue = FormatTotalAerobicBacteriaReading(double.Parse(mReading.CurrentValue.ToString()));
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.ReadingValue;
                                        }
                                    }
                                    else
                                    {
                                        if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                                        {
                                            cpAndMeasurement.MeasurementInstanceDateTime = mReading.MeasurementInstanceDateTime;
                                        }
                                        // A null CurrentValue gives an empty string here;
                                        // calculated entries show the value string as their text
                                        // instead of the stored text.
                                        cpAndMeasurement.ReadingValue = mReading.CurrentValue.ToString();
                                        cpAndMeasurement.ReadingValueText = mReading.CurrentValueText;
                                        if (!string.IsNullOrEmpty(measurement.Formula))
                                        {
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.ReadingValue;
                                        }
                                    }
                                    cpAndMeasurement.Annotation = mReading.CurrentAnnotation;
                                }
                            }
                            mMeasurementReadings.Add(cpAndMeasurement);
                        }
                    }
                    // Code was added to create group by CP name
                    await Task.Delay(10);

                    // Entries are sorted by SequenceNumber and grouped by context point name. Each
                    // group takes its id from its first entry, and the group whose id matches the
                    // last group's id gets "500" while the others get "0"; with groups A, B and C
                    // only C gets "500".
                    var x = mMeasurementReadings.OrderBy(i => i.SequenceNumber).ToList();
                    var contextPointId = x.GroupBy(a => a.ContextPointName).Select(a => a.LastOrDefault().ContextPointId).ToList();
                    // groups is a deferred query, so every enumeration, such as the loop below and
                    // any reader of MeasurementsByContextPoints, builds new MeasurementGroup
                    // objects.
                    var groups = x.GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", f.ToList()));
                    // ToDictionary throws when two context points share an id, so ids must be
                    // unique within the sub-configuration.
                    var contextPointsDictionary = mContextPoints.ToDictionary(i => i.ContextPointId);

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // Both the shown collection and MeasurementReadings refer to this same
                        // sorted collection until a search replaces the shown one.
                        CollectionMeasurementReadingsSource = new ObservableCollection<ContextPointAndMeasurement>(mMeasurementReadings.OrderBy(i => i.SequenceNumber));

                        collectionGDescriptorsCommand.Execute(null);

                        MeasurementReadings = CollectionMeasurementReadingsSource;

                        MeasurementContextPoints = new ObservableCollection<MeasurementContextPoint>();
                        foreach (var group in groups)
                        {
                            // Context points are listed in group order, and points without
                            // measurements are left out because no group carries their id.
                            if (contextPointsDictionary.TryGetValue(group.GroupId, out var contextPoint))
                            {
                                MeasurementContextPoints.Add(contextPoint);
                            }
                        }
                        MeasurementsByContextPoints = groups;
                    });
                    // The loading flag is cleared a second after the UI update is posted, without
                    // waiting for it to run.
                    await Task.Delay(1000);
                    IsLoading = false;
                }
                else
                {
                    HasMeasurements = false;
                    IsLoading = false;
                }
            });
        }

        /// <summary>
        /// Returns the later of the newest reading date and the newest annotation date, or null
        /// when both lists are null or empty. For example a newest reading at 10:00 and a newest
        /// annotation at 10:05 give 10:05.
        /// </summary>
        private DateTime? MaxDate(List<EdataMeasurementReadingEntity> edataReadingEntities, List<EdataContextPointAnnotationEntity> edataCAnnotationEntities)
        {
            var datelist = new System.Collections.Generic.List<DateTime>();
            if (edataReadingEntities != null && edataReadingEntities.Any())
            {
                datelist.Add(edataReadingEntities.OrderByDescending(i => i.MeasurementInstanceDateTime).FirstOrDefault().MeasurementInstanceDateTime);
            }
            if (edataCAnnotationEntities != null && edataCAnnotationEntities.Any())
            {
                datelist.Add(edataCAnnotationEntities.OrderByDescending(i => i.MeasurementDateTime).FirstOrDefault().MeasurementDateTime);
            }
            if (datelist.Any())
            {
                return datelist.Max();
            }
            return null;
        }

        /// <summary>
        /// Reload uses the full reading history for the sub-configuration; a normal load uses only
        /// its pending readings.
        /// </summary>
        public async Task<List<EdataMeasurementReadingEntity>> PendingOrReloadMeasurementReading()
        {
            if (mIsReload)
            {
                return await mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(mSubConfigId);
            }
            else
            {
                return await mMeasurementInstanceRepository.GetMeasurementReadingByConfigIdAsync(mSubConfigId);
            }
        }

        /// <summary>
        /// Reload uses all context-point and general annotations for the sub-configuration and
        /// selected site; a normal load uses only pending annotations.
        /// </summary>
        public async Task<List<EdataContextPointAnnotationEntity>> PendingOrReloadAnnotations()
        {
            if (mIsReload)
            {
                return await mMeasurementInstanceRepository.GetAllCPAndGeneralAnnotationByConfigId(mSubConfigId, App.Instance.SelectedSite.SiteId);
            }
            else
            {
                return await mMeasurementInstanceRepository.GetContextPointAnnotationByConfigId(mSubConfigId);
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it or see its exceptions. After confirmation it
        /// deletes the Pending records for the site and sub-configuration before loading, so the
        /// new load sees only earlier saved data.
        /// </summary>
        private async void Reload()
        {
            var confirmation = await App.Instance.DisplayAlertMessageAsync(
                    AppResources.dlgAlert_Body_LoadLatestReadings,
                    AppResources.dlgAlert_Option_OK,
                    AppResources.dlgAlert_Option_Cancel_Caps,
                    AppResources.dlgAlert_Title_ReloadAlert);

            if (confirmation)
            {
                mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_RELOAD, 1);
                if (!string.IsNullOrEmpty(ConfigurationHeaderTitle))
                {
                    IsLoading = true;
                    await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, mSubConfigId);

                    Thread measurementLoadThread = new Thread(LoadData);
                    measurementLoadThread.Priority = ThreadPriority.AboveNormal;
                    measurementLoadThread.Start();
                    // The flag is set after the load thread is started.
                    mIsReload = true;
                }
            }
        }

        /// <summary>
        /// Submits the current form. Pending records are deleted first, Submitted readings and
        /// annotations are written from the in-memory entries, sync actions are queued, Pending
        /// records are deleted again and the form is reset; any exception is logged and reported,
        /// leaving the form as it is.
        /// </summary>
        private async Task Save()
        {
           mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_SAVE, 1);
            try
            {
                LoadingMessage = AppResources.dlgLoadingIndicator_Text_Saving;
                IsLoading = true;
                // The date picker and Reload are re-enabled before any writes, so they stay
                // enabled even when the save fails.
                IsEnabledCollectionDate = true;
                EnableReload = true;
                if (mCollectionId == null)
                {
                    // A reload that found data keeps its collection id; otherwise each Save starts
                    // a new one.
                    mCollectionId = Guid.NewGuid();
                }

                // Device.RuntimePlatform is compared with the string "Android"; the keyboard is
                // hidden only there.
                if (Device.RuntimePlatform == "Android")
                {
                    IKeyboardInteractions keyboardInteractions = DependencyService.Get<IKeyboardInteractions>();
                    keyboardInteractions.HideKeyboard();
                }

                // The in-memory entries are the source of truth, so Pending copies are removed
                // before Submitted records are written.
                await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, mSubConfigId);
                // Because && binds tighter than ||, the "Select" test applies only to the text
                // check. An option entry with text "Select", no value, no annotation and OptionId
                // 0 is skipped, while any entry with a value, other text, an annotation or a real
                // option is kept.
                var readingList = MeasurementReadings.Where(i => !string.IsNullOrEmpty(i.ReadingValue) || !string.IsNullOrEmpty(i.ReadingValueText) && i.ReadingValueText != "Select" || !string.IsNullOrEmpty(i.Annotation) || (i.SelectedOption != null && i.SelectedOption.OptionId != 0))?.ToList();
                var CPAnnotation = MeasurementContextPoints.Where(i => !string.IsNullOrEmpty(i.Annotation))?.ToList();
                if (mIsReload)
                {
                    // After a reload, entries and context points that had reload data are also
                    // submitted even when now empty, so a value cleared after a reload is still
                    // written.
                    CPAnnotation = MeasurementContextPoints.Where(i => (mPendingOrReloadAnnotations?.Select(j => j.ContextPointId).Contains(i.ContextPointId) ?? false) || !string.IsNullOrEmpty(i.Annotation))?.ToList();
                    readingList = MeasurementReadings.Where(i => !string.IsNullOrEmpty(i.ReadingValue) || !string.IsNullOrEmpty(i.ReadingValueText) && i.ReadingValueText != "Select" || !string.IsNullOrEmpty(i.Annotation) || (i.SelectedOption != null && i.SelectedOption.OptionId != 0) || (mPendingOrReloadReading?.Select(j => j.MeasurementInstanceId).Contains(i.MeasurementInstanceId) ?? false))?.ToList();
                }
                
                // One sync action entity is shared by both sync actions below; only SyncAction
                // changes between the two AddOrUpdateSyncAction calls.
                EdataSyncActionEntity edataSyncActionEntity = new EdataSyncActionEntity()
                {
                    CreatedOn = System.DateTime.Now,
                    SyncStatus = SyncActionStatusType.Pending,
                    SiteId = App.Instance.SelectedSite.SiteId,
                    SiteDisplayText = App.Instance.SelectedSite.SiteDisplayText,
                    SyncMode = "Manual",
                    CollectionDate = CollectionDate,
                    SubConfigId = mSubConfigId,
                    CollectionId = mCollectionId
                };

                if (readingList != null && readingList.Any())
                {
                    foreach (var item in readingList)
                    {
                        if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                        {
                            // The placeholder is turned into no value before submitting, so
                            // "Select" is never stored.
                            if (item.ReadingValueText == "Select")
                            {
                                item.ReadingValueText = null;
                                item.ReadingValue = null;
                            }
                        }
                        await SubmitMeasurementReading(item);
                        // After each submit the entry's history is read back from the repository
                        // so it includes the reading just written.
                        var measurementReadingEntity = await mMeasurementInstanceRepository.GetMeasurementReadingByIdAsync(item.MeasurementInstanceId, item.ContextPointId, mSubConfigId);
                        if (measurementReadingEntity != null && measurementReadingEntity.Any())
                        {
                            item.MeasurementReadings = measurementReadingEntity.ToUIModel();
                            item.HasHistoricalReadings = true;
                            if (item.IsRBI)
                            {
                                // Set formated Total Aerobic Bacteria Reading
                                _ = item.MeasurementReadings.Select(r =>
                                {
                                    if (r.ReadingValue != null)
                                    {
                                        r.ReadingValueText = FormatTotalAerobicBacteriaReading(double.Parse(r.ReadingValue.ToString()));
                                        r.ReadingValue = null;
                                    }
                                    return r;
                                }).ToList();
                            }
                            if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                _ = item.MeasurementReadings.Select(r =>
                                {
                                    //Set Text of Reading Values if the Text is null
                                    if (r.ReadingValue.HasValue && r.ReadingValueText == null && item.Options != null)
                                    {
                                        r.ReadingValueText = item.Options.FirstOrDefault(i => i.OptionId == r.ReadingValue)?.OptionName;
                                    }
                                    return r;
                                }).ToList();
                            }
                        }
                        else
                        {
                            item.HasHistoricalReadings = false;
                        }
                    }
                    // The reading sync action is queued once, after all readings are submitted,
                    // and only when at least one reading was submitted.
                    edataSyncActionEntity.SyncAction = "SaveMeasurementReading";
                    await mSyncActionRepository.AddOrUpdateSyncAction(edataSyncActionEntity);
                }

                if (CPAnnotation != null && CPAnnotation.Any())
                {
                    foreach (var item in CPAnnotation)
                    {
                        await SubmitGeneralAndCPAnnotation(item, null, AnnotationType.READING, mIsReload);
                        // A context point's annotation is cleared in the UI once submitted;
                        // ClearReading does not touch context points.
                        item.Annotation = "";
                    }
                }

                // submit general annotation.
                if (!string.IsNullOrEmpty(GeneralCommentText))
                {
                    await SubmitGeneralAndCPAnnotation(null, GeneralCommentText, AnnotationType.CONFIGURATION, mIsReload);
                }
                else if (mIsReload) //IF click on save button after relaod then submit blank general annotaion if pending or reload has general annotation.
                {
                    if (mPendingOrReloadAnnotations?.FirstOrDefault(i => i.AnnotationType == AnnotationType.CONFIGURATION) != null)
                    {
                        await SubmitGeneralAndCPAnnotation(null, GeneralCommentText, AnnotationType.CONFIGURATION, mIsReload);
                    }
                }
                // The annotation sync action is queued under the same conditions that caused any
                // annotation to be submitted above.
                if ((CPAnnotation != null && CPAnnotation.Any()) || !string.IsNullOrEmpty(GeneralCommentText) || (mIsReload && mPendingOrReloadAnnotations?.FirstOrDefault(i => i.AnnotationType == AnnotationType.CONFIGURATION) != null))
                {
                    edataSyncActionEntity.SyncAction = "SaveGeneralAnnotation";
                    await mSyncActionRepository.AddOrUpdateSyncAction(edataSyncActionEntity);
                }

                // Pending records are deleted a second time once everything has been submitted.
                await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, mSubConfigId);
                ClearReading();
                // Sync starts right away only when online and no sync is running.
                if (App.IsConnected && !App.IsSyncInProgress)
                    InvokeSyncOnSave();
                // The snack bar is awaited before the loading indicator is cleared.
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ReadingsSuccess);
                IsLoading = false;
                IsEmptyOrFillAnnotations = false;
                SearchMeasurementText = string.Empty;
                mFilteredList = null;

            }
            catch (Exception ex)
            {
                // Logs the site id, message and stack trace; the form is not cleared, so the user
                // can retry.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Save", "Exception while submitting values. SiteId: " + App.Instance.SelectedSite.SiteId.ToString() + ". Message: " + ex.Message, ex.StackTrace);
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ExceptionSubmittingReadings);
                IsLoading = false;
            }
        }

        private void InvokeSyncOnSave()
        {
            // With no IAutoSync implementation registered nothing happens.
            var autoSyncInstance = DependencyService.Get<IAutoSync>();
            autoSyncInstance?.SyncNow();
        }

        /// <summary>
        /// Builds one Submitted reading from an entry, removes Pending readings that would clash
        /// with it, and stores it. Delivery-volume readings keep their own timestamp, and every
        /// other reading gets CollectionDate.
        /// </summary>
        private async Task SubmitMeasurementReading(ContextPointAndMeasurement cpMeasurement)
        {
            var reading = new EdataMeasurementReadingEntity();
            reading.MeasurementInstanceId = cpMeasurement.MeasurementInstanceId;
            reading.ContextPointId = cpMeasurement.ContextPointId;
            reading.CurrentAnnotation = cpMeasurement.Annotation;
            reading.Status = DataStatus.Submitted;
            reading.SubConfigurationId = mSubConfigId;
            reading.UnitName = cpMeasurement.UnitName;
            reading.VelrirelNumericsUnitOrSpecies = cpMeasurement.VelrirelNumericsUnitOrSpecies;
            reading.SiteId = App.Instance.SelectedSite.SiteId;
            reading.CollectionId = mCollectionId;
            reading.OriginType = cpMeasurement.OriginType;
            reading.SourceApplication = cpMeasurement.SourceApplication;
            if (cpMeasurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
            {
                reading.MeasurementInstanceDateTime = cpMeasurement.MeasurementInstanceDateTime;
            }
            else
            {
                reading.MeasurementInstanceDateTime = CollectionDate;
            }
            if (!cpMeasurement.IsRBI)
            {
                // Non-RBI values accept a comma as decimal separator and are parsed with the
                // invariant culture, so "12,5" becomes 12.5. Empty text or text containing "Error"
                // stores null, and text TryParse rejects stores 0.
                if (!string.IsNullOrEmpty(cpMeasurement.ReadingValue) && !cpMeasurement.ReadingValue.Contains("Error"))
                {
                    double.TryParse(cpMeasurement.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var doubleReadingValue);
                    reading.CurrentValue = doubleReadingValue;
                }
                else
                {
                    reading.CurrentValue = null;
                }

                reading.CurrentValueText = cpMeasurement.ReadingValueText;
            }
            else
            {
                // For RBI readings the typed text is kept as the text and also parsed, so "<1E+3"
                // stores the text "<1E+3" and the value 1000.
                if (!string.IsNullOrEmpty(cpMeasurement.ReadingValue))
                {
                    reading.CurrentValueText = cpMeasurement.ReadingValue;
                    reading.CurrentValue = ConvertExponentialToDouble(cpMeasurement.ReadingValue);
                }
                else
                {
                    reading.CurrentValue = null;
                }
            }

            // A real option selection overrides whatever value and text were set above with the
            // option's id and name.
            if (cpMeasurement.SelectedOption != null && cpMeasurement.SelectedOption.OptionId != 0)
            {
                reading.CurrentValue = cpMeasurement.SelectedOption.OptionId;
                reading.CurrentValueText = cpMeasurement.SelectedOption.OptionName;
            }

            // Previous and current values start equal for a newly submitted reading.
            reading.PreviousValue = reading.CurrentValue;
            reading.PreviousValueText = reading.CurrentValueText;
            reading.PreviousAnnotation = reading.CurrentAnnotation;
            reading.CreatedBy = App.WebUser.UserId;
            reading.ModifiedBy = App.WebUser.UserId;

            // For each existing reading with the same context point, timestamp and instance, every
            // Pending reading of this site and of that reading's sub-configuration is deleted, not
            // only the matching one.
            var measurementReadingEntity = (await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == reading.ContextPointId && i.MeasurementInstanceDateTime == reading.MeasurementInstanceDateTime && i.MeasurementInstanceId == reading.MeasurementInstanceId).ToListAsync());
            if (measurementReadingEntity != null && measurementReadingEntity.Count > 0)
            {
                //DeleteAllPendingReadings that has same SubConfigId and MeasurementDateTime
                foreach (var item in measurementReadingEntity)
                {
                    await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().DeleteAsync(a => a.SiteId == reading.SiteId && a.SubConfigurationId == item.SubConfigurationId && a.Status == DataStatus.Pending);
                }
            }

            await mMeasurementInstanceRepository.AddOrUpdateSubmitMeasurementReadingAsync(reading);
        }

        /// <summary>
        /// Builds one Submitted annotation. The context-point branch runs when the context point
        /// has annotation text, or when reloading and the type is not CONFIGURATION; for READING
        /// calls during a reload the context point must therefore not be null. Otherwise the
        /// general branch runs when there is general text or when reloading a CONFIGURATION
        /// annotation.
        /// </summary>
        private async Task SubmitGeneralAndCPAnnotation(MeasurementContextPoint measurementDetails, string genralAnnotation, AnnotationType annotationType, bool isReload)
        {
            var reading = new EdataContextPointAnnotationEntity();
            reading.SubConfigurationId = mSubConfigId;
            reading.MeasurementDateTime = CollectionDate;
            reading.AnnotationType = annotationType;
            reading.Status = DataStatus.Submitted;
            reading.CreatedBy = App.WebUser.UserId;
            reading.ModifiedBy = App.WebUser.UserId;
            reading.CollectionId = mCollectionId;
            reading.SiteId = App.Instance.SelectedSite.SiteId;
            if ((measurementDetails != null && !string.IsNullOrEmpty(measurementDetails.Annotation)) || (isReload && annotationType != AnnotationType.CONFIGURATION))
            {
                reading.ContextPointId = measurementDetails.ContextPointId;
                reading.CurrentAnnotation = measurementDetails.Annotation;
                reading.PreviousAnnotation = measurementDetails.Annotation;
                // Annotations with the same context point, timestamp and type trigger deletion of
                // every Pending annotation of this site and that annotation's sub-configuration.
                var contextPointAnnotationEntity = (await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == reading.ContextPointId && i.MeasurementDateTime == reading.MeasurementDateTime && i.AnnotationType == reading.AnnotationType).ToListAsync());
                if (contextPointAnnotationEntity != null && contextPointAnnotationEntity.Count > 0)
                {
                    //DeleteAllPendingAnnotations that has same SubConfigId and MeasurementDateTime
                    foreach (var cpAnnotationsEntity in contextPointAnnotationEntity)
                    {
                        await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().DeleteAsync(a => a.SiteId == reading.SiteId && a.SubConfigurationId == cpAnnotationsEntity.SubConfigurationId && a.Status == DataStatus.Pending);
                    }
                }
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(reading, DataStatus.Submitted);
            }
            else if (!string.IsNullOrEmpty(genralAnnotation) || (isReload && annotationType == AnnotationType.CONFIGURATION))
            {
                // The general annotation is keyed by the site id in place of a context point id.
                reading.ContextPointId = App.Instance.SelectedSite.SiteId;
                reading.CurrentAnnotation = genralAnnotation;
                reading.PreviousAnnotation = genralAnnotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(reading, DataStatus.Submitted);
            }
        }

        /// <summary>
        /// Resets the form after Save: new date, no reload state, no collection id, no general
        /// comment, and every entry back to empty or to its "Select" placeholder.
        /// </summary>
        private void ClearReading()
        {
            lock (syncLock)
            {
                CurrentDateTime = System.DateTime.Now;
                // CollectionDate is set on the main thread later, while the other dates below are
                // set at once from CurrentDateTime.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CollectionDate = System.DateTime.Now;
                });
                MeasurementInstanceCurrentDateTime = CurrentDateTime;
                MeasurementInstanceDateTime = CurrentDateTime;
                mIsReload = false;
                GeneralCommentText = "";
                mCollectionId = null;
                // Select(...).ToList() is used only to run the reset on each entry; the resulting
                // list is discarded.
                MeasurementReadings.Select(item =>
                {
                    item.MeasurementInstanceDateTime = MeasurementInstanceCurrentDateTime;
                    item.MeasurementInstanceCurrentDateTime = MeasurementInstanceCurrentDateTime;
                    if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                    {
                        // Option entries need at least one option; LoadData always inserts the
                        // "Select" placeholder, so Options[0] exists.
                        item.SelectedOption = item.Options[0];
                        item.ReadingValueText = item.Options[0].OptionName;
                        item.Annotation = "";
                        // Set Text of Reading to text of option and reading value to null
                        if (item.MeasurementReadings != null && item.MeasurementReadings.Any())
                        {
                            _ = item.MeasurementReadings.Select(r =>
                            {
                                if (r.ReadingValue != null)
                                {
                                    // Option history rows get their option name as text and lose
                                    // the numeric value, matching how LoadData shows them.
                                    r.ReadingValueText = item.Options.FirstOrDefault(i => i.OptionId == r.ReadingValue)?.OptionName;
                                    r.ReadingValue = null;
                                }
                                return r;
                            }).ToList();
                        }
                    }
                    else
                    {
                        if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                        {
                            item.MeasurementInstanceDateTime = MeasurementInstanceCurrentDateTime;
                        }
                        item.ReadingValue = "";
                        item.ReadingValueText = "";
                        item.Annotation = "";
                    }
                    return item;
                })?.ToList();
            }
        }

        /// <summary>
        /// Runs on every text change of a non-RBI entry: it tidies the typed value and then
        /// recalculates every measurement fed by this one; any exception is reported to diagnostics
        /// and the text is left as it is.
        /// </summary>
        private void EntryTextChanged(ContextPointAndMeasurement measurementDetails)
        {
            try
            {
                if (measurementDetails != null)
                {
                    if (!measurementDetails.IsRBI)
                    {
                        if (!string.IsNullOrEmpty(measurementDetails.ReadingValue))
                        {
                            CultureInfo culture = CultureInfo.CurrentUICulture;
                            string numericOnlyRegex = @"^[- 0, 0-9,a-z, A-Z].*\d{0,9}([,\.][\d]{0,15})?([E][+\-])?([\d]{0,15})??$";
                            // Text that does not match numericOnlyRegex loses its last character,
                            // which undoes the keystroke that broke the pattern.
                            if (Regex.IsMatch(measurementDetails.ReadingValue, numericOnlyRegex))
                            {
                                // A value starting with "." or "," is replaced by "0.", so typing
                                // "." gives "0.".
                                if (!string.IsNullOrEmpty(measurementDetails?.ReadingValue) && measurementDetails.ReadingValue.StartsWith("."))
                                {
                                    measurementDetails.ReadingValue = "0.";
                                }
                                else if (!string.IsNullOrEmpty(measurementDetails?.ReadingValue) && measurementDetails.ReadingValue.StartsWith(","))
                                {
                                    measurementDetails.ReadingValue = "0.";
                                }
                                else if (!string.IsNullOrEmpty(measurementDetails?.ReadingValue) && measurementDetails.ReadingValue.Contains(",") && measurementDetails.ReadingValue.Contains("."))
                                {
                                    // When both "," and "." are present, the last character typed
                                    // is removed.
                                    measurementDetails.ReadingValue = measurementDetails.ReadingValue.Remove(measurementDetails.ReadingValue.Length - 1);
                                }
                                else if (!string.IsNullOrEmpty(measurementDetails?.ReadingValue) && measurementDetails.ReadingValue.Contains(","))
                                {
                                    // A lone comma becomes a dot, so "3,5" becomes "3.5".
                                    measurementDetails.ReadingValue = measurementDetails.ReadingValue.Replace(",", ".");
                                }

                                if (measurementDetails != null && measurementDetails.EdataMeasurementDataType == MeasurementDataType.NumericValue && !string.IsNullOrEmpty(measurementDetails.ReadingValue) && !measurementDetails.ReadingValue.Contains(culture.NumberFormat.NumberDecimalSeparator))
                                {
                                    if (culture.NumberFormat.NumberDecimalSeparator == ",")
                                    {
                                        measurementDetails.ReadingValue = measurementDetails.ReadingValue.Replace(",", ".");
                                    }
                                }

                                if (measurementDetails?.ReadingValue != null)
                                {
                                    // A second separator is removed; for example "1.2." splits
                                    // into three parts and becomes "1.2".
                                    if (measurementDetails.ReadingValue.Split('.').Length > 2 || measurementDetails.ReadingValue.Split(',').Length > 2)
                                    {
                                        measurementDetails.ReadingValue = measurementDetails.ReadingValue.Remove(measurementDetails.ReadingValue.Length - 1);
                                    }
                                }
                                // Every calculated target whose map starts at this entry is
                                // recalculated on each keystroke.
                                var mapList = mMeasurementCalculationMaps.Where(i => i.FromMeasurementInstanceId == measurementDetails.MeasurementInstanceId)?.ToList();
                                if (mapList != null)
                                {
                                    foreach (var item in mapList)
                                    {
                                        Calculate(item.ToMeasurementInstanceId);
                                    }
                                }
                            }
                            else
                            {
                                measurementDetails.ReadingValue = measurementDetails.ReadingValue.Remove(measurementDetails.ReadingValue.Length - 1);
                            }
                        }
                        else
                        {
                            // An emptied entry also recalculates its targets, which then lack an
                            // input and end up with no value.
                            var mapList = mMeasurementCalculationMaps.Where(i => i.FromMeasurementInstanceId == measurementDetails.MeasurementInstanceId)?.ToList();
                            if (mapList != null)
                            {
                                foreach (var item in mapList)
                                {
                                    Calculate(item.ToMeasurementInstanceId);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
            }
        }

        /// <summary>
        /// Recomputes one calculated entry from its source entries. It gathers the maps whose
        /// target is this instance, adds a variable reading for each source entry with a value, and
        /// runs the calculation only when every map has a reading; otherwise the result is null.
        /// The target must be in MeasurementReadings, since its value is assigned without a null
        /// check.
        /// </summary>
        public void Calculate(long measurementInstanceId)
        {
            string mReadingString = null;
            var item = MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == measurementInstanceId);
            IDictionary<string, double?> mChildParameterReadings = new Dictionary<string, double?>();
            var mapList = mMeasurementCalculationMaps.Where(i => i.ToMeasurementInstanceId == measurementInstanceId).ToList();
            CultureInfo culture = CultureInfo.CurrentUICulture;
            MeasurementReadingsCalculation mMeasurementReadingsCalculation = new MeasurementReadingsCalculation();
            List<Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceCalculationMap> calculationMaps = new List<Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceCalculationMap>();

            mMeasurementReadingsCalculation.calculatedMeasurementInstanceConfiguration = new()
            {
                CalculationConfiguration = new()
                {
                    Formula = item?.Formula
                },
                DataCaptureDimensionalSubUnit = new()
                {
                    UnitName = item?.UnitName
                },
                MeasurementInstanceLite = new()
                {
                    MeasurementInstanceId = measurementInstanceId,
                    Measurement = new()
                    {
                        VelrirelNumericsUnitOrSpecies = item?.VelrirelNumericsUnitOrSpecies
                    }
                },
            };
            mMeasurementReadingsCalculation.variableReadings = new List<MeasurementInstanceReadingLite>();
            foreach (var calculationItem in mapList)
            {
                Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceCalculationMap measurementInstanceCalculationMap = new()
                {
                    FromMeasurementInstanceId = calculationItem.FromMeasurementInstanceId,
                    VariableName = calculationItem.VariableName
                };
                // The calculation type is set once per map, so when maps differ the last map's
                // type is used.
                mMeasurementReadingsCalculation.calculatedMeasurementInstanceConfiguration.CalculationConfiguration.CalculationTypeId = (Bratero.CorePlatform.Library.Base.WaterFlowIntelligence.CalculationType)calculationItem.CalculationTypeId;

                Bratero.IndustrialPlatform.Library.Model.MeasurementInstances.MeasurementInstanceReadingLite measurementInstanceReading = new();
                var cp = MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == calculationItem.FromMeasurementInstanceId);
                if (cp != null)
                {
                    if (!string.IsNullOrEmpty(cp.ReadingValue) || !string.IsNullOrEmpty(cp.ReadingValueText))
                    {
                        measurementInstanceReading.MeasurementInstanceLite = new()
                        {
                            MeasurementInstanceId = calculationItem.FromMeasurementInstanceId
                        };
                        measurementInstanceReading.DataCaptureDimensionalSubUnit = new()
                        {
                            UnitName = MeasurementReadings.Where(i => i.MeasurementInstanceId == calculationItem.FromMeasurementInstanceId)?.Select(i => i.UnitName)?.FirstOrDefault()
                        };
                        // A source whose text parses neither as exponential nor as a number
                        // contributes 0, as long as its value string is not empty.
                        double? value = 0;
                        // Exponential input is converted first, so "2E+3" contributes 2000.
                        if (CheckReadingIsInExponential(cp.ReadingValue))
                        {
                            value = ConvertExponentialToDouble(cp.ReadingValue);
                            measurementInstanceReading.MeasurementValue = new()
                            {
                                Value = value
                            };
                        }
                        else
                        {
                            if (double.TryParse(cp.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var doubleReadingValue))
                            {
                                value = doubleReadingValue;
                            }

                            measurementInstanceReading.MeasurementValue = new()
                            {
                                Value = value
                            };
                        }

                        if (value != null && !string.IsNullOrEmpty(cp.ReadingValue))
                        {
                            mMeasurementReadingsCalculation.variableReadings.Add(measurementInstanceReading);
                        }
                    }
                }
                calculationMaps.Add(measurementInstanceCalculationMap);
            }
            mMeasurementReadingsCalculation.calculatedMeasurementInstanceConfiguration.MeasurementInstanceCalculationMaps = calculationMaps;

            // Example: a formula with variables a and b but only a entered gives one reading for
            // two maps, so no calculation runs and the target's value becomes null.
            if (mapList.Count == mMeasurementReadingsCalculation.variableReadings.Count)
            {
                mReadingString = Convert.ToString(CalculatedMeasurementValue.GetCalculatedMeasurementValue(mMeasurementReadingsCalculation));
            }

            // An Infinity, NaN or "∞" result sets the value to "Error" and the text to null;
            // SubmitMeasurementReading and EntryUnFocused then store no number for it.
            item.ReadingValue = mReadingString != null && (mReadingString.Contains("Infinity") || mReadingString.Contains("NaN") || mReadingString.Contains("∞")) ? "Error" : mReadingString;
            item.ReadingValueText = mReadingString != null && (mReadingString.Contains("Infinity") || mReadingString.Contains("NaN") || mReadingString.Contains("∞")) ? null : mReadingString;
            // The recalculated value is saved as a Pending reading through EntryUnFocused, which
            // is not awaited.
            EntryUnFocused(item);
        }

        /// <summary>
        /// After "&lt;" and "&gt;" are removed, the text must be one or more digits, "E+", then
        /// digits, ignoring case. "&lt;1E+3" and "1e+3" pass, while "1.5E+3" and "1E-3" do not.
        /// </summary>
        private bool CheckReadingIsInExponential(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Regex regex = new Regex(@"^\d+(E\+)\d+$", RegexOptions.IgnoreCase);
                value = value.Replace("<", "").Replace(">", "");
                return regex.IsMatch(value);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the value is not null and its string form parses as a decimal.
        /// </summary>
        private bool isValidNumeric(double? value)
        {
            bool result = false;
            decimal tempValue;
            if (value != null && decimal.TryParse(value.ToString(), out tempValue))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Strips "&lt;" and "&gt;" only from text in exponential form, then parses with
        /// NumberStyles.Any in the current UI culture. For example "&lt;1E+3" gives 1000, text that
        /// fails to parse gives 0, and null or empty text gives null.
        /// </summary>
        private double? ConvertExponentialToDouble(string value)
        {
            double result = 0;
            if (!string.IsNullOrEmpty(value))
            {
                if (CheckReadingIsInExponential(value))
                {
                    value = value.Replace("<", "").Replace(">", "");
                }
                CultureInfo culture = CultureInfo.CurrentUICulture;
                double.TryParse(value, NumberStyles.Any, culture, out result);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Replaces each variable name in the formula with its value, with commas turned into dots,
        /// evaluates the text with the "F11" format and rounds to two decimals. Infinity or NaN
        /// gives "Error", and an exception or an unparsable result gives an empty string, since a
        /// null decimal formats as empty.
        /// </summary>
        private string GetCalculatedValue(string formula, IDictionary<string, double?> childParameterReadings)
        {
            decimal? leakageLossQty = null;
            try
            {
                foreach (var item in childParameterReadings)
                {

                    formula = formula.Replace(item.Key, item.Value.ToString().Replace(",", "."));
                }
                var result = (new EvalFormula().EvalulateFormula(formula, "F11"));
                if (result.Contains("Infinity") || result.Contains("NaN"))
                {
                    return "Error";
                }
                if (decimal.TryParse(result, out var value))
                {
                    leakageLossQty = decimal.Round(value, 2);
                }
            }
            catch (Exception)
            {
            }
            return leakageLossQty.ToString();
        }

        /// <summary>
        /// Moves focus on from the entry with the given id, skipping RBI, calculated and option
        /// entries by calling itself again; any exception, such as an id that is not a number, is
        /// swallowed.
        /// </summary>
        public void FocusNextEntryForIOS(string measurementId)
        {
            try
            {
                long MeasurementInstanceId = long.Parse(measurementId);
                var cpMeasurement = MeasurementReadings.FirstOrDefault(e => e.MeasurementInstanceId == MeasurementInstanceId);
                // First looks for the next entry by SequenceNumber within the same context point.
                var nextItem = MeasurementReadings.Where(i => i.ContextPointId == cpMeasurement.ContextPointId).OrderBy(i => i.SequenceNumber).SkipWhile(e => e.MeasurementInstanceId != MeasurementInstanceId).Skip(1).FirstOrDefault();
                if (nextItem == null)
                {
                    // Otherwise takes the first entry of the next context point, with context
                    // points ordered by their lowest SequenceNumber.
                    nextItem = MeasurementReadings.OrderBy(i => i.SequenceNumber).DistinctBy(i => i.ContextPointId).SkipWhile(e => e.ContextPointId != cpMeasurement.ContextPointId).Skip(1).FirstOrDefault();
                }

                if (nextItem != null && nextItem.MeasurementInstanceId != MeasurementInstanceId)
                {
                    nextItem.ShouldFocus = false;
                    nextItem.ShouldFocusEditor = false;
                    if (nextItem.IsRBI || !string.IsNullOrEmpty(nextItem.Formula) || nextItem.Options?.Count > 0)
                        FocusNextEntryForIOS(nextItem.MeasurementInstanceId.ToString());
                }
                else
                {
                    // When no later entry exists, the current entry is focused through
                    // entryFocusedCommand, but only if it is a plain entry.
                    var item = MeasurementReadings.SkipWhile(e => e.MeasurementInstanceId != MeasurementInstanceId).FirstOrDefault();
                    item.ShouldFocus = false;
                    item.ShouldFocusEditor = false;
                    if (!item.IsRBI && string.IsNullOrEmpty(item.Formula) && !(item.Options?.Count > 0))
                    {
                        entryFocusedCommand?.Execute(item);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Searches for the next entry the same way as FocusNextEntryForIOS and keeps moving past
        /// RBI, calculated and option entries until it reaches a plain one, which it hands to
        /// entryFocusedCommand.
        /// </summary>
        private void ScrollNextItem(ContextPointAndMeasurement nextItem)
        {
            var nextNextItem = MeasurementReadings.Where(i => i.ContextPointId == nextItem.ContextPointId).OrderBy(i => i.SequenceNumber).SkipWhile(e => e.MeasurementInstanceId != nextItem.MeasurementInstanceId).Skip(1).FirstOrDefault();
            if (nextNextItem == null)
            {
                nextNextItem = MeasurementReadings.OrderBy(i => i.SequenceNumber).DistinctBy(i => i.ContextPointId).SkipWhile(e => e.ContextPointId != nextItem.ContextPointId).Skip(1).FirstOrDefault();
            }

            while (nextNextItem.IsRBI || !string.IsNullOrEmpty(nextNextItem.Formula) || nextNextItem.Options?.Count > 0)
            {
                var followingItem = MeasurementReadings.Where(i => i.ContextPointId == nextNextItem.ContextPointId).OrderBy(i => i.SequenceNumber).SkipWhile(e => e.MeasurementInstanceId != nextNextItem.MeasurementInstanceId).Skip(1).FirstOrDefault();
                if (followingItem == null)
                {
                    nextNextItem = MeasurementReadings.OrderBy(i => i.SequenceNumber).DistinctBy(i => i.ContextPointId).SkipWhile(e => e.ContextPointId != nextNextItem.ContextPointId).Skip(1).FirstOrDefault();
                }
                else
                {
                    nextNextItem = followingItem;
                }
            }
            if (nextNextItem != null)
            {
                entryFocusedCommand?.Execute(nextNextItem);
            }
            else
            {
                entryFocusedCommand?.Execute(nextItem);
            }
        }

        /// <summary>
        /// While a search result is shown, the full-list navigation is not run; any exception ends
        /// with the current entry being focused instead.
        /// </summary>
        private void EntryFocused(ContextPointAndMeasurement measurementDetails)
        {
            try
            {
                if (isTogledfromSearch)
                {
                    var index = mFilteredList.IndexOf(measurementDetails) + 1;
                    var nextItem = mFilteredList[index];
                }
                else
                {
                    ScrollNextItem(measurementDetails);
                }
            }
            catch (Exception ex)
            {
                entryFocusedCommand?.Execute(measurementDetails);
            }
        }

        /// <summary>
        /// Saves the entry as a Pending reading stamped with CollectionDate, or deletes its Pending
        /// reading when it holds nothing. Non-RBI text that neither contains "Error" nor parses as
        /// a number in the current culture is cleared and not saved; exceptions are reported to
        /// diagnostics.
        /// </summary>
        private async Task EntryUnFocused(ContextPointAndMeasurement measurementDetails)
        {
            try
            {
                if (measurementDetails != null)
                {
                    if (!string.IsNullOrEmpty(measurementDetails.ReadingValue))
                    {
                        if (!measurementDetails.ReadingValue.Contains("Error") && !double.TryParse(measurementDetails.ReadingValue, out double readingValue) && !measurementDetails.IsRBI)
                        {
                            measurementDetails.ReadingValue = "";
                            return;
                        }
                    }

                    // Adding - Saving of readingvalue entered at onetime in separate instance.
                    var mMeasurementReading = new EdataMeasurementReadingEntity();
                    mMeasurementReading.MeasurementInstanceId = measurementDetails.MeasurementInstanceId;
                    mMeasurementReading.ContextPointId = measurementDetails.ContextPointId;
                    mMeasurementReading.MeasurementInstanceDateTime = CollectionDate;
                    mMeasurementReading.CurrentAnnotation = measurementDetails.Annotation;
                    mMeasurementReading.Status = DataStatus.Pending;
                    mMeasurementReading.SubConfigurationId = mSubConfigId;
                    mMeasurementReading.SiteId = App.Instance.SelectedSite.SiteId;
                    mMeasurementReading.CreatedBy = App.WebUser.UserId;
                    mMeasurementReading.ModifiedBy = App.WebUser.UserId;
                    mMeasurementReading.VelrirelNumericsUnitOrSpecies = measurementDetails?.VelrirelNumericsUnitOrSpecies;
                    mMeasurementReading.UnitName = measurementDetails?.UnitName;
                    mMeasurementReading.OriginType = measurementDetails.OriginType;
                    mMeasurementReading.SourceApplication= measurementDetails.SourceApplication;
                    // Only a null value counts as missing here, so a non-option entry whose value
                    // was emptied to "" is still stored, with a null CurrentValue.
                    if (measurementDetails.ReadingValue != null || !string.IsNullOrEmpty(measurementDetails.ReadingValueText) || !string.IsNullOrEmpty(measurementDetails.Annotation))
                    {
                        if (measurementDetails.EdataMeasurementDataType != MeasurementDataType.MeasurementAsOption)
                        {
                            if (!string.IsNullOrEmpty(measurementDetails.ReadingValue) && measurementDetails.IsRBI)
                            {
                                // RBI values go through the exponential conversion, so "<1E+3"
                                // stores 1000.
                                mMeasurementReading.CurrentValue = ConvertExponentialToDouble(measurementDetails.ReadingValue);
                            }
                            else if (!string.IsNullOrEmpty(measurementDetails.ReadingValue) && !measurementDetails.ReadingValue.Contains("Error"))
                            {
                                double.TryParse(measurementDetails.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var doubleReadingValue);
                                mMeasurementReading.CurrentValue = doubleReadingValue;
                            }
                            else
                            {
                                mMeasurementReading.CurrentValue = null;
                            }

                            mMeasurementReading.CurrentValueText = measurementDetails.ReadingValueText;
                            await mMeasurementInstanceRepository.AddOrUpdateMeasurementReadingAsync(mMeasurementReading, DataStatus.Pending);
                            return;
                        }
                    }

                    // An option entry is stored when it has an annotation or a real selection; the
                    // selected option's id and name become both the entry's and the reading's
                    // value and text.
                    if (measurementDetails.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption && (!string.IsNullOrEmpty(measurementDetails.Annotation) || (measurementDetails.SelectedOption != null && measurementDetails.SelectedOption.OptionName != "Select")))
                    {

                        if (measurementDetails.SelectedOption != null)
                        {
                            measurementDetails.ReadingValueText = measurementDetails.SelectedOption.OptionName;
                            measurementDetails.ReadingValue = measurementDetails.SelectedOption.OptionId.ToString();
                            mMeasurementReading.CurrentValue = measurementDetails.SelectedOption.OptionId;
                            mMeasurementReading.CurrentValueText = measurementDetails.SelectedOption.OptionName;
                        }
                        await mMeasurementInstanceRepository.AddOrUpdateMeasurementReadingAsync(mMeasurementReading, DataStatus.Pending);
                        return;
                    }

                    // Left with no annotation and the "Select" placeholder, the text is reset to
                    // the placeholder's name and the Pending reading is deleted.
                    if (measurementDetails.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption && measurementDetails.SelectedOption != null)
                    {
                        measurementDetails.ReadingValueText = measurementDetails.SelectedOption.OptionName;
                    }
                    await mMeasurementInstanceRepository.DeleteMeasurementReadingAsync(mMeasurementReading);
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
            }
        }

        /// <summary>
        /// Stores one Pending annotation, or deletes it when empty, and then recomputes the
        /// annotations flag from the general comment and all context-point annotations.
        /// </summary>
        private async Task SaveGeneralAndCPAnnotation(MeasurementContextPoint measurementDetails, string genralAnnotation, AnnotationType annotationType)
        {
            var reading = new EdataContextPointAnnotationEntity();
            reading.SubConfigurationId = mSubConfigId;
            reading.SiteId = App.Instance.SelectedSite.SiteId;
            reading.MeasurementDateTime = CollectionDate;
            reading.AnnotationType = annotationType;
            reading.Status = DataStatus.Pending;
            reading.CreatedBy = App.WebUser.UserId;
            reading.ModifiedBy = App.WebUser.UserId;
            // Only null counts as no annotation here, so a context-point annotation emptied to ""
            // is stored rather than deleted.
            if (measurementDetails != null && measurementDetails.Annotation != null)
            {
                IsEmptyOrFillAnnotations = true;
                reading.ContextPointId = measurementDetails.ContextPointId;
                reading.CurrentAnnotation = measurementDetails.Annotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(reading, DataStatus.Pending);
            }
            else if (!string.IsNullOrEmpty(genralAnnotation))
            {
                IsEmptyOrFillAnnotations = true;
                // The general annotation keeps the entity's default context point id, unlike
                // SubmitGeneralAndCPAnnotation, which uses the site id.
                reading.CurrentAnnotation = genralAnnotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(reading, DataStatus.Pending);
            }
            else
            {
                if (annotationType == AnnotationType.READING)
                {
                    reading.ContextPointId = measurementDetails.ContextPointId;
                }
                await mMeasurementInstanceRepository.DeleteGeneralAndContextPointAnnotations(reading);
            }

            // The flag follows GeneralCommentText, not the text passed in.
            if (!string.IsNullOrEmpty(GeneralCommentText) || MeasurementContextPoints.Where(i => !string.IsNullOrEmpty(i.Annotation)).Any())
            {
                IsEmptyOrFillAnnotations = true;
            }
            else
            {
                IsEmptyOrFillAnnotations = false;
            }
        }

        /// <summary>
        /// Opens the picker only when it has items; each call adds another subscription of
        /// OptionPicker_SelectedIndexChanged to SelectionChanged.
        /// </summary>
        private void ShowOptionPicker(object obj)
        {
            if (obj != null)
            {
                RadPicker radPicker = (RadPicker)obj;
                if (radPicker.ItemsSource != null)
                {
                    radPicker.Focus();
                    radPicker.ToggleCommand.Execute(true);
                    radPicker.SelectionChanged += OptionPicker_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Empty text restores the full list sorted by SequenceNumber. One or two characters change
        /// nothing, so the previous view stays, and three or more filter by a case-insensitive
        /// substring of the context point name or measurement name.
        /// </summary>
        private void FilterMeasurementReadings()
        {
            try
            {
                if (string.IsNullOrEmpty(SearchMeasurementText))
                {
                    isTogledfromSearch = false;
                    CollectionMeasurementReadingsSource = new ObservableCollection<ContextPointAndMeasurement>(mMeasurementReadings.OrderBy(i => i.SequenceNumber));
                    mFilteredList = null;
                }
                else if (SearchMeasurementText.Length > 2)
                {
                    string keyword = SearchMeasurementText.ToLowerInvariant();
                    if (mMeasurementReadings?.Count > 0)
                    {
                        // For example "chl" matches an entry named "Chlorine | Probe" or one whose
                        // context point name contains "chl".
                        mFilteredList = mMeasurementReadings.Where(x => new[]
                         {
                            // Add any field you want to search into here.
                            x.ContextPointName?.ToLowerInvariant(),
                            x.MeasurementName?.ToLowerInvariant()
                         }.Any(s => s != null && s.Contains(keyword))).OrderBy(i => i.SequenceNumber).ToList();

                        if (mFilteredList != null && mFilteredList.Count > 0)
                        {
                            isTogledfromSearch = true;
                            CollectionMeasurementReadingsSource = new ObservableCollection<ContextPointAndMeasurement>(mFilteredList);
                        }
                        else
                        {
                            // With no match an empty collection is shown, and the search flag
                            // keeps its previous value.
                            CollectionMeasurementReadingsSource = new ObservableCollection<ContextPointAndMeasurement>();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isTogledfromSearch = false;
            }
        }

        private void OptionPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadPicker radPicker = (RadPicker)sender;
            if (radPicker != null)
            {
                radPicker.Unfocus();
            }
        }

        /// <summary>
        /// Async void. Moves every Pending reading and annotation to the selected date, then shows
        /// the validation message when saved readings or annotations already exist at that date; it
        /// never hides the message. A null date converts to DateTime.MinValue through
        /// Convert.ToDateTime.
        /// </summary>
        private async void ShowDateChangedValidation(DateTime? selectedDateTime)
        {
            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_DATETIME_CHANGED, 1);
            var measurementReadingEntities = await mMeasurementInstanceRepository.GetMeasurementReadingByConfigIdAsync(mSubConfigId);
            foreach (var item in measurementReadingEntities)
            {
                if (selectedDateTime != item.MeasurementInstanceDateTime)
                {
                    await mMeasurementInstanceRepository.UpdateMeasurementReadingAsync(item, Convert.ToDateTime(selectedDateTime));
                }
            }
            var contextPointAnnotationEntities = await mMeasurementInstanceRepository.GetContextPointAnnotationByConfigId(mSubConfigId);
            foreach (var item in contextPointAnnotationEntities)
            {
                if (selectedDateTime != item.MeasurementDateTime)
                {
                    await mMeasurementInstanceRepository.UpdateGeneralAndContextPointAnnotations(item, Convert.ToDateTime(selectedDateTime));
                }
            }

            var reading = await mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(mSubConfigId);
            var edataCAnnotationEntities = await mMeasurementInstanceRepository.GetAllCPAndGeneralAnnotationByConfigId(mSubConfigId, App.Instance.SelectedSite.SiteId);
            // Dates are compared as strings formatted with EDATA_UI_DATETIME_FORMAT in the en-GB
            // culture, the same test LoadData uses.
            var filteredReading = reading.Where(i => i.MeasurementInstanceDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == selectedDateTime?.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
            var filteredContextPointAnnotationEntities = edataCAnnotationEntities.Where(i => i.MeasurementDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == selectedDateTime?.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
            if (filteredReading.Count > 0 || filteredContextPointAnnotationEntities.Count > 0)
            {
                IsDateTimeVaildationVisible = true;
            }
        }

        #endregion PRIVATE_METHODS
    }
}
