/*
 * Backs a sample-entry page: it loads the context points and measurements of one
 * sub-configuration, restores pending or reloaded readings and annotations for a single collection
 * date, and lets the user enter, search, group, calculate and submit readings. OnNavigatedTo reads
 * the sub-configuration from the navigation parameters and starts LoadData, which fills
 * MeasurementReadings, MeasurementContextPoints and the grouped MeasurementsByContextPoints on the
 * main thread. While the user edits, focus-loss handlers write or delete each value or annotation
 * in the repository as Pending, text changes normalise the input and recompute formula-based
 * measurements through Calculate, and a date change moves pending rows to the chosen date. Save
 * rewrites the entered values as Submitted, records sync actions, clears the form and may start a
 * sync. The fields mIsReload, mCollectionId, mFilteredList and isTogledfromSearch are shared state
 * that these paths read, set and reset.
 */
namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    using Bratero.CorePlatform.Library.Model;
    using Bratero.CorePlatform.Library.Model.MeasurementInstances;
    using Bratero.CorePlatform.Library.Model.UnitConversion;
    using Bratero.IndustrialApps.Edata.CustomControls;
    using Bratero.IndustrialApps.Edata.Dependencies;
    using Bratero.IndustrialApps.Edata.Entities;
    using Bratero.IndustrialApps.Edata.Extensions;
    using Bratero.IndustrialApps.Edata.Helpers;
    using Bratero.IndustrialApps.Edata.Models;
    using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
    using Bratero.IndustrialApps.Library.AppCore.Services;
    using Bratero.IndustrialPlatform.Library.Base.Annotations;
    using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
    using Plugin.Permissions;
    using Prism.Commands;
    using Telerik.XamarinForms.Input;
    using Prism.Navigation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using Bratero.IndustrialApps.Edata.Resources;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    /// <summary>
    /// Samples Entry ViewModel.
    /// </summary>
    public class SamplesEntryPageViewModel : ViewModelBase, INavigationAware
    {
        private string mSelectedSiteTitle;
        private string mConfigurationHeaderTitle;
        private string mGeneralCommentText;
        private string mLoadingMessage;
        private bool mIsGeneralCommentVisible;
        /// <summary>
        /// Id of the sub-configuration being edited, parsed from the SubConfigId navigation
        /// parameter in OnNavigatedTo; every repository read, write and delete on this page is
        /// scoped by it.
        /// </summary>
        private Guid mSubConfigId;
        /// <summary>
        /// Backing field of CollectionDate, the timestamp stamped on pending and submitted readings
        /// (except delivery-volume readings, which carry their own) and on every annotation, and
        /// the key used to match reloaded rows.
        /// </summary>
        private DateTime mCollectionDate;
        private DateTime mCurrentDateTime;
        private DateTime mMeasurementInstanceCurrentDateTime;
        private DateTime mMeasurementInstanceDateTime;
        private bool mIsEnabledCollectionDate;
        private bool mEnableReload;
        private IConfigurationSetupRepository mConfigurationSetupRepository;
        private IMeasurementInstanceRepository mMeasurementInstanceRepository;
        private IAppDiagnosticsService mAppDiagnostics;
        private INavigationService mNavigationService;
        private ISyncActionRepository mSyncActionRepository;
        private ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings;
        /// <summary>
        /// Calculation maps gathered in LoadData for every measurement that has a Formula; each map
        /// links a source FromMeasurementInstanceId to a target ToMeasurementInstanceId through a
        /// VariableName. EntryTextChanged looks maps up by source to find the targets to recompute,
        /// and Calculate looks them up by target to collect its inputs.
        /// </summary>
        private List<EdataMeasurementInstanceCalculationMapsEntity> mMeasurementCalculationMaps;
        /// <summary>
        /// True from a confirmed Reload until ClearReading resets it; while true,
        /// PendingOrReloadMeasurementReading and PendingOrReloadAnnotations use the all-rows
        /// queries, LoadData may disable reloading, and Save also resubmits entries the user
        /// emptied.
        /// </summary>
        private bool mIsReload;
        private ObservableCollection<MeasurementContextPoint> mMeasurementContextPoints;
        private bool mIsDateTimeVaildationVisible;
        private IEnumerable<MeasurementGroup> mMeasurementsByContextPoints;
        private bool mIsEmptyOrFillAnnotations;
        /// <summary>
        /// One id shared by all readings, annotations and the sync action of a single save.
        /// LoadData takes it from the loaded reload rows when reloading; otherwise Save creates a
        /// new Guid when it is null, and ClearReading sets it back to null so the next save gets a
        /// fresh one.
        /// </summary>
        private Guid? mCollectionId;
        private string mSearchMeasurementText;
        /// <summary>
        /// Pending rows, or all stored rows after a reload, narrowed in LoadData to those whose
        /// formatted time equals CollectionDate; null when nothing pending was found. Save reads it
        /// to decide which emptied measurements to resubmit.
        /// </summary>
        private List<EdataMeasurementReadingEntity> mPendingOrReloadReading;
        /// <summary>
        /// Annotation counterpart of mPendingOrReloadReading, narrowed the same way; when none
        /// match the collection date LoadData replaces it with the reload annotations for that
        /// date.
        /// </summary>
        private List<EdataContextPointAnnotationEntity> mPendingOrReloadAnnotations;
        /// <summary>
        /// Custom numeric format with a one-digit mantissa and a signed exponent: 50000 is shown as
        /// "5E+4".
        /// </summary>
        private const string DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA = "{0:0E+0}";
        /// <summary>
        /// Inclusive bounds used by FormatTotalAerobicBacteriaReading: values at or below the
        /// minimum get a "&lt;" prefix, values at or above the maximum a "&gt;" prefix.
        /// </summary>
        private const int MINIMUM_TOTAL_AEROBIC_BACTERIA_READING = 1000;
        private const int MAXIMUM_TOTAL_AEROBIC_BACTERIA_READING = 1000000;
        /// <summary>
        /// Readings matching the current search text; built by FilterMeasurementReadings and set
        /// back to null when the search is cleared or after Save. Grouping, collapsing and focus
        /// moves read it while a search is active.
        /// </summary>
        private List<ContextPointAndMeasurement> mFilteredList = null;
        /// <summary>
        /// True while MeasurementsByContextPoints is built from mFilteredList instead of the full
        /// list; EntryFocused uses it to decide which list defines the next entry.
        /// </summary>
        private bool isTogledfromSearch = false;
        /// <summary>
        /// Lock object taken only by ClearReading.
        /// </summary>
        private readonly object syncLock = new object();
        /// <summary>
        /// Starts true so the list area is shown before loading finishes; LoadData sets it to false
        /// when the sub-configuration has no context points.
        /// </summary>
        private bool mHasMeasurements = true;

        /// <summary>
        /// Gets or sets entry Focused  command.
        /// </summary>
        public Command entryFocusedCommand { get; set; }

        /// <summary>
        ///  Gets FilterMeasurementReadingsCommand.
        /// </summary>
        public DelegateCommand FilterMeasurementReadingsCommand { get; }

        /// <summary>
        /// Gets or sets SelectedSiteTitle.
        /// </summary>
        public string SelectedSiteTitle
        {
            get
            {
                return mSelectedSiteTitle;
            }

            set
            {
                // Change notification is raised only when the text actually differs, so rebinding
                // the same title does not refresh the view.
                if (mSelectedSiteTitle != value)
                {
                    mSelectedSiteTitle = value;
                    RaisePropertyChanged("SelectedSiteTitle");
                }
            }
        }

        /// <summary>
        /// Gets or sets SearchMeasurementText.
        /// </summary>
        public string SearchMeasurementText
        {
            get
            {
                return mSearchMeasurementText;
            }

            set
            {
                // Unlike most setters here this one raises change notification even when the value
                // is unchanged, so assigning string.Empty always refreshes the search box.
                mSearchMeasurementText = value;
                RaisePropertyChanged("SearchMeasurementText");
            }
        }

        /// <summary>
        /// Gets or sets ConfigurationHeaderTitle.
        /// </summary>
        public string ConfigurationHeaderTitle
        {
            get
            {
                return mConfigurationHeaderTitle;
            }

            set
            {
                mConfigurationHeaderTitle = value;
                RaisePropertyChanged("ConfigurationHeaderTitle");
            }
        }

        /// <summary>
        ///  Gets or sets Loading MessageF.
        /// </summary>
        public string LoadingMessage
        {
            get
            {
                return mLoadingMessage;
            }

            set
            {
                mLoadingMessage = value;
                RaisePropertyChanged("LoadingMessage");
            }
        }

        /// <summary>
        ///  Gets or sets the CollectionDate.
        /// </summary>
        public DateTime CollectionDate
        {
            get
            {
                return mCollectionDate;
            }

            set
            {
                if (mCollectionDate != value)
                {
                    mCollectionDate = value;
                    RaisePropertyChanged("CollectionDate");
                }
            }
        }

        /// <summary>
        ///  Gets or sets Current Time.
        /// </summary>
        public DateTime CurrentDateTime
        {
            get
            {
                // The getter ignores mCurrentDateTime and returns the clock's current time; the
                // setter only stores the field and raises notification, which makes bindings read
                // DateTime.Now again.
                return DateTime.Now;
            }

            set
            {
                mCurrentDateTime = value;
                RaisePropertyChanged("CurrentDateTime");
            }
        }

        /// <summary>
        ///  Gets or sets Measurement Instance current Date Time.
        /// </summary>
        public DateTime MeasurementInstanceCurrentDateTime
        {
            get
            {
                // Same pattern as CurrentDateTime: reads always return DateTime.Now, and setting
                // the property only triggers a re-read by the bindings.
                return DateTime.Now;
            }

            set
            {
                mMeasurementInstanceCurrentDateTime = value;
                RaisePropertyChanged("MeasurementInstanceCurrentDateTime");
            }
        }

        /// <summary>
        ///  Gets or sets Measurement Instance Date Time.
        /// </summary>
        public DateTime MeasurementInstanceDateTime
        {
            get
            {
                return mMeasurementInstanceDateTime;
            }

            set
            {
                mMeasurementInstanceDateTime = value;
                RaisePropertyChanged("MeasurementInstanceDateTime");
            }
        }

        /// <summary>
        ///  Gets or sets flag IsEnabledCollectionDate.
        /// </summary>
        public bool IsEnabledCollectionDate
        {
            get
            {
                return mIsEnabledCollectionDate;
            }
            set
            {
                if (mIsEnabledCollectionDate != value)
                {
                    mIsEnabledCollectionDate = value;
                    RaisePropertyChanged("IsEnabledCollectionDate");
                }
            }
        }

        /// <summary>
        ///  Gets or sets flag EnableReload.
        /// </summary>
        public bool EnableReload
        {
            get
            {
                return mEnableReload;
            }
            set
            {
                if (mEnableReload != value)
                {
                    mEnableReload = value;
                    RaisePropertyChanged("EnableReload");
                }
            }
        }

        /// <summary>
        ///  Gets or sets gerenal comment text.
        /// </summary>
        public string GeneralCommentText
        {
            get
            {
                return mGeneralCommentText;
            }
            set
            {
                if (mGeneralCommentText != value)
                {
                    mGeneralCommentText = value;
                    RaisePropertyChanged("GeneralCommentText");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether gets IsGeneralCommentVisible.
        /// </summary>
        public bool IsGeneralCommentVisible
        {
            get
            {
                return mIsGeneralCommentVisible;
            }

            set
            {
                if (mIsGeneralCommentVisible != value)
                {
                    mIsGeneralCommentVisible = value;
                    RaisePropertyChanged("IsGeneralCommentVisible");
                }
            }
        }

        /// <summary>
        ///  Gets or sets the MeasurementContextPoints.
        /// </summary>
        public ObservableCollection<MeasurementContextPoint> MeasurementContextPoints
        {
            get
            {
                return mMeasurementContextPoints;
            }

            set
            {
                if (mMeasurementContextPoints != value)
                {
                    mMeasurementContextPoints = value;
                    RaisePropertyChanged("MeasurementContextPoints");
                }
            }
        }

        /// <summary>
        ///  Gets or sets the MeasurementReadings.
        /// </summary>
        public ObservableCollection<ContextPointAndMeasurement> MeasurementReadings
        {
            get
            {
                return mMeasurementReadings;
            }

            set
            {
                mMeasurementReadings = value;
                RaisePropertyChanged("MeasurementReadings");
            }
        }

        /// <summary>
        ///  Gets or sets flag IsDateTimeVaildationVisible.
        /// </summary>
        public bool IsDateTimeVaildationVisible
        {
            get
            {
                return mIsDateTimeVaildationVisible;
            }

            set
            {
                if (mIsDateTimeVaildationVisible != value)
                {
                    mIsDateTimeVaildationVisible = value;
                    RaisePropertyChanged("IsDateTimeVaildationVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets the MeasurementsByContextPoints.
        /// </summary>
        public IEnumerable<MeasurementGroup> MeasurementsByContextPoints
        {
            get
            {
                return mMeasurementsByContextPoints;
            }

            set
            {
                if (mMeasurementsByContextPoints != value)
                {
                    mMeasurementsByContextPoints = value;
                    RaisePropertyChanged("MeasurementsByContextPoints");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether any annotation is filled.
        /// </summary>
        public bool IsEmptyOrFillAnnotations
        {
            get
            {
                // True when the general comment or any context-point annotation holds text;
                // LoadData, SaveGeneralAndCPAnnotation and Save keep it in step with the entered
                // annotations.
                return mIsEmptyOrFillAnnotations;
            }

            set
            {
                if (mIsEmptyOrFillAnnotations != value)
                {
                    mIsEmptyOrFillAnnotations = value;
                    RaisePropertyChanged("IsEmptyOrFillAnnotations");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether gets HasMeasurements.
        /// </summary>
        public bool HasMeasurements
        {
            get
            {
                return mHasMeasurements;
            }

            set
            {
                mHasMeasurements = value;
                RaisePropertyChanged("HasMeasurements");
            }
        }

        /// <summary>
        ///  Gets ToggleMeasurementCommentCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> ToggleMeasurementCommentCommand { get; private set; }

        /// <summary>
        ///  Gets MeasurementEntryUnFocusedCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryUnFocusedCommand { get; private set; }

        /// <summary>
        ///  Gets MeasurementEntryFocusedCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryFocusedCommand { get; private set; }

        /// <summary>
        ///  Gets GeneralAnnotationUnFocusedCommand.
        /// </summary>
        public DelegateCommand<string> GeneralAnnotationUnFocusedCommand { get; private set; }

        /// <summary>
        /// Gets the CPAnnotationUnFocusedCommand.
        /// </summary>
        public DelegateCommand<MeasurementContextPoint> CPAnnotationUnFocusedCommand { get; private set; }

        /// <summary>
        ///  Gets ToggleContextPointCommentCommand.
        /// </summary>
        public DelegateCommand<MeasurementGroup> ToggleContextPointCommentCommand { get; private set; }

        /// <summary>
        ///  Gets SelectedTABParameterCommand.
        /// </summary>
        public DelegateCommand SelectedTABParameterCommand { get; }

        /// <summary>
        ///  Gets ReloadDataCommand.
        /// </summary>
        public DelegateCommand ReloadDataCommand { get; }

        /// <summary>
        ///  Gets GeneralCommentCommand.
        /// </summary>
        public DelegateCommand GeneralCommentCommand { get; }

        /// <summary>
        ///  Gets SaveCommand.
        /// </summary>
        public DelegateCommand SaveCommand { get; }

        /// <summary>
        ///  Gets BackCommand.
        /// </summary>
        public DelegateCommand BackCommand { get; }

        /// <summary>
        ///  Gets ToggleImageCaptureCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> ToggleImageCaptureCommand { get; }

        /// <summary>
        ///  Gets ToggleHistoricalReadingsCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> ToggleHistoricalReadingsCommand { get; }

        /// <summary>
        ///  Gets HistoricalCommentViewCommand.
        /// </summary>
        public DelegateCommand<MeasurementReading> HistoricalCommentViewCommand { get; }

        /// <summary>
        ///  Gets MeasurementEntryTextChangeCommand.
        /// </summary>
        public DelegateCommand<ContextPointAndMeasurement> MeasurementEntryTextChangeCommand { get; }

        /// <summary>
        ///  Gets ShowOptionPickerCommand.
        /// </summary>
        public DelegateCommand<object> ShowOptionPickerCommand { get; }

        /// <summary>
        /// Gets DateChangedCommand.
        /// </summary>
        public DelegateCommand<DateTime?> DateChangedCommand { get; }

        /// <summary>
        ///  Gets ShowHideDateTimeValidation.
        /// </summary>
        public DelegateCommand ShowHideDateTimeValidation { get; }

        /// <summary>
        ///  Gets ExpandAndCollapseAllCommand.
        /// </summary>
        public DelegateCommand<object> ToggleExpandAndCollapseAllCommand { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplesEntryPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation Service.</param>
        /// <param name="appDiagnosticsService">The Application Diagnostics Service.</param>
        /// <param name="configurationSetupRepository">configuration Setup Repository.</param>
        /// <param name="measurementInstanceRepository">Measurement Instance Repository.</param>
        /// <param name="syncActionRepository">Sync Action Repository.</param>
        public SamplesEntryPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService, IConfigurationSetupRepository configurationSetupRepository, IMeasurementInstanceRepository measurementInstanceRepository, ISyncActionRepository syncActionRepository)
            : base(navigationService, appDiagnosticsService)
        {
            // Page title string; the other assignments keep the injected services, since every
            // command below works through them.
            Title = "SamplesEntryPage";
            mConfigurationSetupRepository = configurationSetupRepository;
            mMeasurementInstanceRepository = measurementInstanceRepository;
            mAppDiagnostics = appDiagnosticsService;
            mNavigationService = navigationService;
            mSyncActionRepository = syncActionRepository;

            // Reload is async void, so the command returns as soon as Reload reaches its first
            // await (the confirmation dialog) and later errors are not seen by the command.
            ReloadDataCommand = new DelegateCommand(() =>
            {
                Reload();
            });

            GeneralCommentCommand = new DelegateCommand(() =>
            {
                IsGeneralCommentVisible = !IsGeneralCommentVisible;
            });

            // The lambda awaits Save, so the saving steps run in order, but the command itself
            // does not wait for them to finish.
            SaveCommand = new DelegateCommand(async () =>
            {
                await Save();
            });

            BackCommand = new DelegateCommand(async () =>
            {
                await mNavigationService.GoBackAsync();
            });

            // Focus leaving a reading's entry stores or deletes its pending row through
            // EntryUnFocused.
            MeasurementEntryUnFocusedCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementInstance) =>
            {
                await EntryUnFocused(measurementInstance);
            });

            // The lambda is marked async but calls EntryFocused synchronously; it moves focus to
            // the next measurement through entryFocusedCommand.
            MeasurementEntryFocusedCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementInstance) =>
            {
                EntryFocused(measurementInstance);
            });

            // The general comment text arrives as the command parameter and no context point is
            // passed, so SaveGeneralAndCPAnnotation takes its general-annotation branch.
            GeneralAnnotationUnFocusedCommand = new DelegateCommand<string>(async (genralAnnotation) =>
            {
                await SaveGeneralAndCPAnnotation(null, genralAnnotation, AnnotationType.EDataGeneral);
            });

            FilterMeasurementReadingsCommand = new DelegateCommand(FilterMeasurementReadings);

            // Only the context point is passed; SaveGeneralAndCPAnnotation upserts its annotation
            // when it has text and deletes the pending row otherwise.
            CPAnnotationUnFocusedCommand = new DelegateCommand<MeasurementContextPoint>(async (measurementInstance) =>
            {
                await SaveGeneralAndCPAnnotation(measurementInstance, null, AnnotationType.ContextPoint);
            });

            ToggleMeasurementCommentCommand = new DelegateCommand<ContextPointAndMeasurement>((measurement) =>
            {
                measurement.IsCommentVisible = !measurement.IsCommentVisible;
            });

            ToggleContextPointCommentCommand = new DelegateCommand<MeasurementGroup>((item) =>
            {
                // In this code IsExpanded true goes with an emptied item list and false with a
                // filled one, so a group whose IsExpanded is false is emptied and flagged true,
                // and the return skips the refill below.
                if (!item.IsExpanded)
                {
                    item.Clear();
                    item.IsExpanded = true;

                    return;
                }

                // The same three-character threshold as FilterMeasurementReadings decides the
                // source: with an active search the group is refilled from mFilteredList,
                // otherwise from all readings, in both cases only that context point's items
                // sorted by SequenceNumber.
                if (!string.IsNullOrEmpty(SearchMeasurementText) && SearchMeasurementText.Length > 2)
                {
                    item.Clear();
                    item.AddRange(mFilteredList.Where(i => i.ContextPointId == item.GroupId).OrderBy(i => i.SequenceNumber).ToList());
                }
                else
                {
                    item.Clear();
                    item.AddRange(MeasurementReadings.Where(i => i.ContextPointId == item.GroupId).OrderBy(i => i.SequenceNumber).ToList());
                }

                // The refilled group is flagged false, matching the filled state used by LoadData
                // and ExpandMeasurements.
                item.IsExpanded = false;
            });

            ToggleHistoricalReadingsCommand = new DelegateCommand<ContextPointAndMeasurement>((measurementCP) =>
            {
                measurementCP.IsHistoryVisible = !measurementCP.IsHistoryVisible;
            });

            // The alert is shown only when the historical reading carries annotation text; an
            // empty annotation does nothing.
            HistoricalCommentViewCommand = new DelegateCommand<MeasurementReading>((measurementReading) =>
            {
                if (!string.IsNullOrEmpty(measurementReading.Annotation))
                {
                    App.Instance.DisplayAlert(measurementReading.Annotation, AppResources.dlgAlert_Option_OK, AppResources.txtAnnotation);
                }
            });

            ToggleImageCaptureCommand = new DelegateCommand<ContextPointAndMeasurement>(async (measurementCP) =>
            {
                // Records the action metric before any permission prompt so every tap is counted,
                // even when permissions are then refused.
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_RBI_MEASUREMENT_SELECTED, 1);
                var statusCamera = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                var result = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                if (result.Equals(Plugin.Permissions.Abstractions.PermissionStatus.Granted))
                {
                    statusCamera = Plugin.Permissions.Abstractions.PermissionStatus.Granted;
                }
                // Storage permission is checked first and requested only when not already granted;
                // a granted request result is copied into statusStorage for the test below.
                var statusStorage = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();
                if (statusStorage != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var requestStatus = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();
                    if (requestStatus.Equals(Plugin.Permissions.Abstractions.PermissionStatus.Granted))
                    {
                        statusStorage = Plugin.Permissions.Abstractions.PermissionStatus.Granted;
                    }

                }

                // Opens the camera page with the measurement id and unit when both permissions are
                // granted; on Android with major version 13 or higher it opens the page even when
                // the checks above did not return Granted. OnNavigatedTo later applies
                // App.CameraCaptureResponse whenever it holds a value.
                if (statusCamera == Plugin.Permissions.Abstractions.PermissionStatus.Granted && statusStorage == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    // The image name prefix is the logged-in user's email id followed by an
                    // underscore, set just before each navigation.
                    App.ImageNameFormat = App.LoggedInUserEmailId + "_";
                    NavigateTo("RBICameraPage", new NavigationParameters { { "MeasurementInstanceId", measurementCP.MeasurementInstanceId }, { "UnitOfMeasure", measurementCP.UnitName } });
                }
                else if (DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major >= 13)
                {
                    App.ImageNameFormat = App.LoggedInUserEmailId + "_";
                    NavigateTo("RBICameraPage", new NavigationParameters { { "MeasurementInstanceId", measurementCP.MeasurementInstanceId }, { "UnitOfMeasure", measurementCP.UnitName } });
                }
            });

            MeasurementEntryTextChangeCommand = new DelegateCommand<ContextPointAndMeasurement>((measurementDetails) =>
            {
                EntryTextChanged(measurementDetails);
            });

            ShowOptionPickerCommand = new DelegateCommand<object>(ShowOptionPicker);

            // A nullable date is passed straight on; ShowDateChangedValidation moves pending rows
            // to it and decides whether to show the validation.
            DateChangedCommand = new DelegateCommand<DateTime?>((selectedDateTime) =>
            {
                ShowDateChangedValidation(selectedDateTime);
            });

            ShowHideDateTimeValidation = new DelegateCommand(() =>
            {
                // CollectionDate is reset to now on the main thread because it is bound to the
                // date picker; the validation flag is toggled right away, without waiting for that
                // posted update.
                Device.BeginInvokeOnMainThread(() =>
                {
                    CollectionDate = DateTime.Now;
                });
                IsDateTimeVaildationVisible = !IsDateTimeVaildationVisible;
            });

            ToggleExpandAndCollapseAllCommand = new DelegateCommand<object>((item) =>
            {
                // A null parameter does nothing, and nothing happens until readings are loaded;
                // the parameter is either a boolean (sent by FilterMeasurementReadings) or the
                // toggle Image from the view.
                if (item != null)
                {
                    if (this.mMeasurementReadings?.Count > 0)
                    {
                        // For each context point group in sequence order, the id of its last
                        // reading; only the final entry is used, to give the last group "500"
                        // instead of "0" in the MeasurementGroup constructor. Example: groups A, B
                        // and C in that order give ids [A, B, C], and only group C gets "500".
                        List<long> contextPointId = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(a => a.LastOrDefault().ContextPointId).ToList();
                        // The field is set to the parse's success, not its parsed value: any
                        // parameter whose text parses as a boolean (true or false) gives true,
                        // while an Image parameter gives false.
                        isTogledfromSearch = bool.TryParse(item.ToString(), out isTogledfromSearch);
                        if (isTogledfromSearch)
                        {
                            // A boolean parameter means the search was cleared: the full,
                            // unfiltered grouping is rebuilt with every group filled, and the
                            // search state is dropped.
                            MeasurementsByContextPoints = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", f.ToList()));
                            isTogledfromSearch = false;
                            mFilteredList = null;
                            return;
                        }

                        // With more than two search characters, expand and collapse work on
                        // mFilteredList and the search flag stays set; otherwise they work on all
                        // readings.
                        if (!string.IsNullOrEmpty(SearchMeasurementText) && SearchMeasurementText.Length > 2)
                        {
                            Image img = (Image)item;
                            isTogledfromSearch = true;

                            // The current icon tells the direction: if the image source's text
                            // form equals "File: CollapseAll.png" the groups are collapsed,
                            // otherwise expanded; each helper then swaps the icon.
                            if (img.Source.ToString() == "File: CollapseAll.png")
                            {
                                CollapseMeasurements(mFilteredList, null, contextPointId, img, isTogledfromSearch);
                                return;
                            }

                            ExpandMeasurements(mFilteredList, null, contextPointId, img, isTogledfromSearch);
                        }
                        else
                        {
                            isTogledfromSearch = false;
                            Image img = (Image)item;
                            if (img.Source.ToString() == "File: CollapseAll.png")
                            {
                                CollapseMeasurements(null, mMeasurementReadings, contextPointId, img, isTogledfromSearch);
                                return;
                            }

                            ExpandMeasurements(null, mMeasurementReadings, contextPointId, img, isTogledfromSearch);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Method To Expand the Measurement.
        /// </summary>
        /// <param name="mFilteredList">Filtered List.</param>
        /// <param name="mMeasurementReadings">mMeasurementReadings.</param>
        /// <param name="contextPointId">contextPointId.</param>
        /// <param name="img">img.</param>
        /// <param name="isTogledfromSearch">isTogledfromSearch.</param>
        public void ExpandMeasurements(List<ContextPointAndMeasurement> mFilteredList, ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings, List<long> contextPointId, Image img, bool isTogledfromSearch)
        {
            // Rebuilds the groups in sequence order with every group filled (third argument false)
            // from whichever list matches the search state; the last group gets "500" as in
            // LoadData.
            if (isTogledfromSearch)
            {
                MeasurementsByContextPoints = mFilteredList.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", f.ToList()));
            }
            else
            {
                MeasurementsByContextPoints = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", f.ToList()));
            }

            // Swaps the toggle image to the resource keyed imgLCollapseAll, whose source text the
            // command compares next time to pick collapse.
            img.Source = (ImageSource)Application.Current.Resources["imgLCollapseAll"].ToString();
        }

        /// <summary>
        ///  Method To Collapse the Measurement.
        /// </summary>
        /// <param name="mFilteredList">Filtered List.</param>
        /// <param name="mMeasurementReadings">mMeasurementReadings.</param>
        /// <param name="contextPointId">contextPointId.</param>
        /// <param name="img">img.</param>
        /// <param name="isTogledfromSearch">isTogledfromSearch.</param>
        public void CollapseMeasurements(List<ContextPointAndMeasurement> mFilteredList, ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings, List<long> contextPointId, Image img, bool isTogledfromSearch)
        {
            if (isTogledfromSearch)
            {
                // Same grouping as ExpandMeasurements but each group is flagged true and given an
                // empty list, so only the headers remain; ToggleContextPointCommentCommand refills
                // a single group on demand.
                MeasurementsByContextPoints = mFilteredList.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, true, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", new List<ContextPointAndMeasurement>()));
            }
            else
            {
                MeasurementsByContextPoints = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, true, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", new List<ContextPointAndMeasurement>()));
            }

            // Swaps the toggle image to the resource keyed imgLExpandAll, so the next tap expands.
            img.Source = (ImageSource)Application.Current.Resources["imgLExpandAll"].ToString();
        }

        /// <summary>
        /// Method On Navigated From.
        /// </summary>
        /// <param name="parameters">Parameters from the On Navigated From.</param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Method on Navigated To.
        /// </summary>
        /// <param name="parameters">parameters.</param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Nothing is loaded unless a site is selected; in that case the page keeps whatever it
            // showed before.
            this.mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_SAMPLESENTRY_SCREEN);
            if (App.Instance.SelectedSite != null)
            {
                // A camera result with a value is formatted like other bacteria readings and
                // applied to the matching measurement in the current MeasurementReadings before
                // that collection is replaced below; UpdateRBIReadingValue stores it as a pending
                // row, which LoadData reads back.
                if (App.CameraCaptureResponse.ImageReadingValue.HasValue)
                {
                    var formattedValue = FormatTotalAerobicBacteriaReading(App.CameraCaptureResponse.ImageReadingValue.Value);
                    this.UpdateRBIReadingValue(App.CameraCaptureResponse.MeasurementInstanceId, formattedValue);
                }

                this.SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                // Both SubConfigName and SubConfigId parameters are expected, and SubConfigId's
                // text must parse as a Guid.
                this.ConfigurationHeaderTitle = parameters["SubConfigName"].ToString();
                this.mSubConfigId = new Guid(parameters["SubConfigId"].ToString());
                // Clearing the search and starting from an empty collection means a fresh load
                // always shows the unfiltered list.
                this.SearchMeasurementText = string.Empty;
                MeasurementReadings = new ObservableCollection<ContextPointAndMeasurement>();

                // Loading runs only when the header title is non-empty; mIsReload is cleared first
                // so LoadData uses the pending-row queries.
                if (!string.IsNullOrEmpty(this.ConfigurationHeaderTitle))
                {
                    IsLoading = true;
                    mIsReload = false;
                    // LoadData runs on a new thread, where it schedules its work with Task.Run;
                    // results reach bound properties through Device.BeginInvokeOnMainThread.
                    new Thread(new ThreadStart(this.LoadData)) { Priority = ThreadPriority.AboveNormal }.Start();
                }
            }
        }

        /// <summary>
        /// Updates the Total Aerobic Bacteria Reading for RBI Measurement.
        /// </summary>
        private void UpdateRBIReadingValue(long measurementInstanceId, string readingValueText)
        {
            // Finds the measurement by instance id; when none matches, the camera value is dropped
            // silently.
            var measurement = this.MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == measurementInstanceId);

            if (measurement != null)
            {
                measurement.ReadingValue = readingValueText;
                measurement.ReadingValueText = readingValueText;

                // Both ReadingValue and ReadingValueText get the formatted text, and
                // EntryUnFocused stores it as a pending row; it is not awaited, so the write can
                // finish after OnNavigatedTo continues.
                this.EntryUnFocused(measurement);
            }
        }

        /// <summary>
        /// Formats the Total Aerobic Bacteria Reading.
        /// </summary>
        private string FormatTotalAerobicBacteriaReading(double bacteriaValue)
        {
            // Worked values: 50000 gives "5E+4"; 1000 gives "<1E+3"; 2000000 gives ">2E+6". Only
            // the prefix depends on the bounds; the number is always formatted the same way.
            var formattedValue = string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);

            // The two checks are independent, but with these bounds a value cannot pass both, so
            // at most one prefix is added.
            if (bacteriaValue <= MINIMUM_TOTAL_AEROBIC_BACTERIA_READING)
                formattedValue = "<" + string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);

            if (bacteriaValue >= MAXIMUM_TOTAL_AEROBIC_BACTERIA_READING)
                formattedValue = ">" + string.Format(DISPLAY_FORMAT_TOTAL_AEROBIC_BACTERIA, bacteriaValue);

            return formattedValue;
        }

        /// <summary>
        /// LoadData.
        /// </summary>
        private void LoadData()
        {
            // The whole load runs inside Task.Run, so every property assignment below except the
            // final block happens off the main thread.
            Task.Run(async () =>
            {
                LoadingMessage = AppResources.dlgLoadingIndicator_Text_Loading;

                DateTime? maxDatetime;
                DateTime nowDate = DateTime.Now;
                // Today's time is printed in the UI format with en-GB and converted back, so
                // CollectionDate holds only what that format keeps, matching the string
                // comparisons used later to select rows.
                CollectionDate = Convert.ToDateTime(nowDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")));
                MeasurementInstanceCurrentDateTime = CollectionDate;

                await Task.Delay(10);

                // The context points are fetched first; readings, pending rows and annotations
                // then come from separate repository calls.
                List<EdataMeasurementContextPointEntity> measurementContextPoint = await mConfigurationSetupRepository.GetMeasurementContextPointByConfigIdAsync(mSubConfigId);
                mPendingOrReloadReading = await this.PendingOrReloadMeasurementReading();
                mPendingOrReloadAnnotations = await this.PendingOrReloadAnnotations();
                List<EdataContextPointAnnotationEntity> pendingReloadAnnotations = null;
                // All stored readings of the sub-configuration; the history shown under each
                // measurement is taken from this list.
                List<EdataMeasurementReadingEntity> reading = await mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(mSubConfigId);
                // The newest timestamp among pending readings and annotations decides the
                // collection date; with none, the page starts a new collection at the current
                // time.
                maxDatetime = this.MaxDate(mPendingOrReloadReading, mPendingOrReloadAnnotations);
                if (maxDatetime.HasValue)
                {
                    CollectionDate = maxDatetime.Value;
                    MeasurementInstanceCurrentDateTime = maxDatetime.Value;
                    // Rows are kept only when their time, printed in the UI format with en-GB,
                    // equals the collection date printed the same way. Example: with a newest
                    // pending row at 10:30, a row at 09:00 is dropped and stays out of the form.
                    mPendingOrReloadReading = mPendingOrReloadReading.Where(i => i.MeasurementInstanceDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == CollectionDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
                    mPendingOrReloadAnnotations = mPendingOrReloadAnnotations.Where(i => i.MeasurementDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == CollectionDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
                    // Reload annotations for this date are read separately and used either as the
                    // whole annotation set (when no pending annotation matches) or as a fallback
                    // for the general comment and for context points without a pending annotation.
                    pendingReloadAnnotations = await this.mMeasurementInstanceRepository.GetReloadContextPointAnnotationByConfigId(this.mSubConfigId, this.CollectionDate);
                    if (!mPendingOrReloadAnnotations.Any())
                    {
                        mPendingOrReloadAnnotations = pendingReloadAnnotations;
                        pendingReloadAnnotations = null;
                        IsEmptyOrFillAnnotations = false;
                    }

                    // Once the form shows rows from an existing date, the date picker is locked so
                    // all readings keep that date.
                    this.IsEnabledCollectionDate = false;
                    // EnableReload is turned off only when a confirmed reload actually found rows
                    // for this date; in every other case reloading stays available.
                    if (mIsReload)
                    {
                        if (mPendingOrReloadReading.Any() || mPendingOrReloadAnnotations.Any())
                        {
                            // The collection id comes from the first matching reading, or from the
                            // first annotation when no reading matched, so a resubmission keeps
                            // the id of the collection being reloaded.
                            this.mCollectionId = !mPendingOrReloadReading.Any() ? !mPendingOrReloadAnnotations.Any() ? null : mPendingOrReloadAnnotations.FirstOrDefault().CollectionId : mPendingOrReloadReading.FirstOrDefault().CollectionId;
                            this.EnableReload = false;
                        }
                        else
                        {
                            this.EnableReload = true;
                        }
                    }
                    else
                    {
                        this.EnableReload = true;
                    }
                }
                else
                {
                    // No pending data: the lists are nulled, which later makes the restore steps
                    // skip every measurement and context point, and the date becomes editable.
                    mPendingOrReloadReading = null;
                    mPendingOrReloadAnnotations = null;
                    this.IsEnabledCollectionDate = true;
                    this.EnableReload = true;
                    IsEmptyOrFillAnnotations = false;
                }

                // The general comment is taken from the pending annotations, then from the reload
                // annotations; the annotation indicator is true only if that comment or any
                // annotation has text.
                if (mPendingOrReloadAnnotations != null && mPendingOrReloadAnnotations.Any())
                {
                    IsEmptyOrFillAnnotations = true;
                    EdataContextPointAnnotationEntity comment = mPendingOrReloadAnnotations.FirstOrDefault(i => i.AnnotationType == AnnotationType.EDataGeneral);
                    if (comment == null && pendingReloadAnnotations != null)
                    {
                        comment = pendingReloadAnnotations.FirstOrDefault(i => i.AnnotationType == AnnotationType.EDataGeneral);
                    }

                    if (comment != null)
                    {
                        GeneralCommentText = comment.CurrentAnnotation;
                    }

                    var measurements = mPendingOrReloadAnnotations.Where(i => !string.IsNullOrEmpty(i.CurrentAnnotation)).ToList();
                    if (!string.IsNullOrEmpty(GeneralCommentText) || (measurements != null && measurements.Any()))
                    {
                        IsEmptyOrFillAnnotations = true;
                    }
                    else
                    {
                        IsEmptyOrFillAnnotations = false;
                    }
                }

                // A fresh list per load, so calculation maps from an earlier load or reload are
                // not kept.
                mMeasurementCalculationMaps = new List<EdataMeasurementInstanceCalculationMapsEntity>();
                if (measurementContextPoint != null && measurementContextPoint.Any())
                {
                    ObservableCollection<ContextPointAndMeasurement> mMeasurementReadings = new ObservableCollection<ContextPointAndMeasurement>();
                    ObservableCollection<MeasurementContextPoint> mContextPoints = new ObservableCollection<MeasurementContextPoint>();
                    // For each context point the measurements are fetched one by one; the UI model
                    // of the point is added to mContextPoints before its readings are built.
                    foreach (var measurementCP in measurementContextPoint)
                    {
                        var measurements = await mMeasurementInstanceRepository.GetMeasurementByCPIdAsync(measurementCP.ContextPointId, mSubConfigId);
                        var contextPointDetails = measurementCP.ToUImodel();
                        mContextPoints.Add(contextPointDetails);
                        // The point's annotation text comes from the pending set or, failing that,
                        // the reload set for the collection date.
                        if (mPendingOrReloadAnnotations != null && mPendingOrReloadAnnotations.Any())
                        {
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
                            var cpAndMeasurement = measurement.ToUImodel();

                            // Display name rules: a non-"Default" source adds " | source", and a
                            // STUI name other than "N/A" goes in between. Example: M, S and Src
                            // give "M | S | Src", while M with N/A and "Default" keeps the name as
                            // mapped.
                            if (measurement.SourceName != "Default")
                            {
                                if (measurement.StuiName != "N/A")
                                {
                                    cpAndMeasurement.MeasurementName = measurement.MeasurementName + " | " + measurement.StuiName + " | " + measurement.SourceName;
                                }
                                else
                                {
                                    cpAndMeasurement.MeasurementName = measurement.MeasurementName + " | " + measurement.SourceName;
                                }
                            }
                            else
                            {
                                if (measurement.StuiName != "N/A")
                                {
                                    cpAndMeasurement.MeasurementName = measurement.MeasurementName + " | " + measurement.StuiName;
                                }
                            }

                            // Without its own sample point name a measurement uses the name of its
                            // context point.
                            if (measurement.EnvisionSamplePointName != null)
                            {
                                cpAndMeasurement.EnvisionSamplePointName = measurement.EnvisionSamplePointName;
                            }
                            else
                            {
                                cpAndMeasurement.EnvisionSamplePointName = contextPointDetails.ContextPointName;
                            }

                            // RBI and option measurements use text entry; numeric and
                            // delivery-volume measurements use numeric entry; any other data type
                            // gets neither flag.
                            if (measurement.IsRBI || measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                cpAndMeasurement.IsNumericEntry = false;
                                cpAndMeasurement.IsStringEntry = true;
                            }
                            else if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsNumeric || measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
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
                            // History is at most three stored readings for this measurement and
                            // context point, in the order the repository returned them.
                            var measurementReading = reading.Where(i => i.MeasurementInstanceId == measurement.MeasurementInstanceId && i.ContextPointId == measurement.ContextPointId).Take(3).ToList();
                            // Options are loaded from the repository and a placeholder "Select"
                            // with OptionId 0 is put first and chosen by default; Save and
                            // EntryUnFocused treat OptionId 0 or the name "Select" as no value.
                            if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                var meaurementOptions = await mMeasurementInstanceRepository.GetMeasurementOptionsByIdAsync(measurement.MeasurementInstanceId, measurement.ContextPointId);
                                cpAndMeasurement.Options = meaurementOptions.ToUIModel();
                                cpAndMeasurement.Options.Insert(0, new OptionsDetails { OptionGroupId = 0, OptionId = 0, OptionName = "Select", OptionResourceName = string.Empty });
                                cpAndMeasurement.SelectedOption = cpAndMeasurement.Options[0];
                                cpAndMeasurement.ReadingValueText = cpAndMeasurement.Options[0].OptionName;
                                if (cpAndMeasurement.MeasurementReadings != null && cpAndMeasurement.MeasurementReadings.Any())
                                {
                                    // Select is lazy, so the trailing ToList is what makes the
                                    // lambda run and rewrite each history row in place: the option
                                    // name replaces the id and ReadingValue is cleared.
                                    cpAndMeasurement.MeasurementReadings.Select(r =>
                                    {
                                        if (r.ReadingValue != null)
                                        {
                                            r.ReadingValueText = cpAndMeasurement.Options.Where(i => i.OptionId == r.ReadingValue).FirstOrDefault()?.OptionName;
                                            r.ReadingValue = null;
                                        }

                                        return r;
                                    }).ToList();
                                }
                            }
                            else if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                            {
                                // Delivery-volume measurements carry their own time, starting at
                                // now after the same format round trip; on a reload it is set to
                                // the collection date instead.
                                nowDate = DateTime.Parse(DateTime.Now.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")));
                                cpAndMeasurement.CurrentDateTime = nowDate;
                                cpAndMeasurement.MeasurementInstanceDateTime = nowDate;
                                if (mIsReload)
                                {
                                    cpAndMeasurement.MeasurementInstanceDateTime = this.CollectionDate;
                                }
                            }

                            if (measurementReading != null && measurementReading.Any())
                            {
                                cpAndMeasurement.MeasurementReadings = measurementReading.ToUIModel();

                                // RBI history values become text through
                                // FormatTotalAerobicBacteriaReading, and ReadingValue is cleared
                                // so only the formatted text is shown.
                                if (measurement.IsRBI)
                                {
                                    cpAndMeasurement.MeasurementReadings.Select(r =>
                                    {
                                        if (r.ReadingValue != null)
                                        {
                                            r.ReadingValueText = this.FormatTotalAerobicBacteriaReading(double.Parse(r.ReadingValue.ToString()));
                                            r.ReadingValue = null;
                                        }

                                        return r;
                                    }).ToList();
                                }

                                // Option history rows that have an id but no text get the matching
                                // option's name; an id with no matching option leaves the text
                                // null.
                                if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                                {
                                    cpAndMeasurement.MeasurementReadings.Select(r =>
                                    {
                                        if (r.ReadingValue != null && r.ReadingValueText == null && cpAndMeasurement.Options != null)
                                        {
                                            r.ReadingValueText = cpAndMeasurement.Options.Where(i => i.OptionId == r.ReadingValue).FirstOrDefault()?.OptionName;
                                        }

                                        return r;
                                    }).ToList();
                                }

                                cpAndMeasurement.HasHistoricalReadings = true;
                            }
                            else
                            {
                                cpAndMeasurement.HasHistoricalReadings = false;
                            }

                            // Every measurement with a formula adds its maps; EntryTextChanged and
                            // Calculate need them to recompute it when a source changes.
                            if (!string.IsNullOrEmpty(measurement.Formula))
                            {
                                var mCalculationMaps = await mMeasurementInstanceRepository.GetMeasurementCalculationMapsByIdAsync(measurement.MeasurementInstanceId, measurement.ContextPointId);

                                this.mMeasurementCalculationMaps.AddRange(mCalculationMaps);
                            }

                            // Restoring values runs only when pending or reload rows exist for the
                            // collection date.
                            if (mPendingOrReloadReading != null)
                            {
                                // The pending row must match context point, measurement instance
                                // and sub-configuration; without one, a history reading stamped
                                // exactly at CollectionDate is used instead.
                                var mReading = mPendingOrReloadReading.FirstOrDefault(i => i.ContextPointId == measurementCP.ContextPointId && i.MeasurementInstanceId == cpAndMeasurement.MeasurementInstanceId && i.SubConfigurationId == mSubConfigId);
                                if (mReading == null && measurementReading != null && measurementReading.Any())
                                {
                                    mReading = measurementReading.FirstOrDefault(i => i.MeasurementInstanceDateTime == CollectionDate);
                                }

                                if (mReading != null)
                                {
                                    if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                                    {
                                        if (mReading.CurrentValueText != null)
                                        {
                                            // A stored option is matched by its name first, then
                                            // by its id; if no option matches, the "Select" entry
                                            // is used.
                                            cpAndMeasurement.SelectedOption = cpAndMeasurement.Options.FirstOrDefault(i => i.OptionName == mReading.CurrentValueText) ?? cpAndMeasurement.Options[0];
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.SelectedOption.OptionName;
                                        }
                                        else if (mReading.CurrentValue.HasValue)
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
                                        // An RBI text value is restored only when it has the
                                        // exponent form (optionally with "<" or ">"); any other
                                        // text is left out. A numeric value is formatted like new
                                        // camera readings.
                                        if (!string.IsNullOrEmpty(mReading.CurrentValueText))
                                        {
                                            if (this.CheckReadingIsInExponential(mReading.CurrentValueText))
                                            {
                                                cpAndMeasurement.ReadingValue = mReading.CurrentValueText;
                                                cpAndMeasurement.ReadingValueText = mReading.CurrentValueText;
                                            }
                                        }
                                        else if (mReading.CurrentValue.HasValue)
                                        {
                                            cpAndMeasurement.ReadingValue = this.FormatTotalAerobicBacteriaReading(double.Parse(mReading.CurrentValue.ToString()));
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.ReadingValue;
                                        }
                                    }
                                    else
                                    {
                                        // Delivery-volume rows keep their stored time; for formula
                                        // measurements the text is replaced by the value text, so
                                        // the computed value is what shows.
                                        if (measurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
                                        {
                                            cpAndMeasurement.MeasurementInstanceDateTime = mReading.MeasurementInstanceDateTime;
                                        }

                                        cpAndMeasurement.ReadingValue = mReading.CurrentValue.ToString();
                                        cpAndMeasurement.ReadingValueText = mReading.CurrentValueText;
                                        if (!string.IsNullOrEmpty(measurement.Formula))
                                        {
                                            cpAndMeasurement.ReadingValueText = cpAndMeasurement.ReadingValue;
                                        }
                                    }

                                    // The reading's annotation is restored together with its
                                    // value.
                                    cpAndMeasurement.Annotation = mReading.CurrentAnnotation;
                                }
                            }

                            mMeasurementReadings.Add(cpAndMeasurement);
                        }
                    }

                    await Task.Delay(10);

                    // To get the last context point and measurement instance
                    List<long> contextPointId = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(a => a.LastOrDefault().ContextPointId).ToList();
                    // groups is a deferred query: every enumeration creates new MeasurementGroup
                    // objects, so the loop below and the binding each see their own instances.
                    IEnumerable<MeasurementGroup> groups = mMeasurementReadings.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", f.ToList()));
                    // The collections and group list are assigned on the main thread because the
                    // view binds to them; context points are added in group order, skipping none.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.MeasurementReadings = mMeasurementReadings;
                        this.MeasurementContextPoints = new ObservableCollection<MeasurementContextPoint>();
                        foreach (var item in groups)
                        {
                            // Each group's context point is looked up by GroupId; a group with no
                            // matching point adds a null entry.
                            this.MeasurementContextPoints.Add(mContextPoints.FirstOrDefault(i => i.ContextPointId == item.GroupId));
                        }

                        this.MeasurementsByContextPoints = groups;
                    });
                }
                else
                {
                    // No context points at all hides the list through HasMeasurements.
                    HasMeasurements = false;
                }

                IsLoading = false;
            });
        }

        /// <summary>
        /// Max Date.
        /// </summary>
        /// <returns>DateTime.</returns>
        private DateTime? MaxDate(List<EdataMeasurementReadingEntity> edataReadingEntities, List<EdataContextPointAnnotationEntity> edataCAnnotationEntities)
        {
            // Takes the latest reading time and the latest annotation time, then the later of
            // those two. Example: readings at 09:00 and 10:30 and an annotation at 11:00 give
            // 11:00; null or empty inputs give null.
            List<DateTime> mPendingOrReloadDateTime = new List<DateTime>();
            if (edataReadingEntities != null && edataReadingEntities.Any())
            {
                mPendingOrReloadDateTime.Add(edataReadingEntities.OrderByDescending(i => i.MeasurementInstanceDateTime).FirstOrDefault().MeasurementInstanceDateTime);
            }

            if (edataCAnnotationEntities != null && edataCAnnotationEntities.Any())
            {
                mPendingOrReloadDateTime.Add(edataCAnnotationEntities.OrderByDescending(i => i.MeasurementDateTime).FirstOrDefault().MeasurementDateTime);
            }

            if (mPendingOrReloadDateTime.Any())
            {
                return mPendingOrReloadDateTime.Max();
            }

            return null;
        }

        /// <summary>
        /// Pending Or Reload Measurements.
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<List<EdataMeasurementReadingEntity>> PendingOrReloadMeasurementReading()
        {
            // After a confirmed reload, all stored readings of the sub-configuration are used;
            // otherwise only the pending ones from GetMeasurementReadingByConfigIdAsync.
            if (mIsReload)
            {
                return await this.mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(this.mSubConfigId);
            }
            else
            {
                return await this.mMeasurementInstanceRepository.GetMeasurementReadingByConfigIdAsync(this.mSubConfigId);
            }
        }

        /// <summary>
        /// Pending Or Reload ContextPoint And General Annotation.
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<List<EdataContextPointAnnotationEntity>> PendingOrReloadAnnotations()
        {
            // After a reload, annotations are read for the sub-configuration and the selected
            // site; otherwise through GetContextPointAnnotationByConfigId.
            if (mIsReload)
            {
                return await this.mMeasurementInstanceRepository.GetAllCPAndGeneralAnnotationByConfigId(mSubConfigId, App.Instance.SelectedSite.SiteId);
            }
            else
            {
                return await this.mMeasurementInstanceRepository.GetContextPointAnnotationByConfigId(this.mSubConfigId);
            }
        }

        /// <summary>
        /// Reload Data.
        /// </summary>
        private async void Reload()
        {
            // Nothing happens unless the user confirms the reload dialog.
            if (await App.Instance.DisplayAlertMessageAsync(AppResources.dlgAlert_Body_LoadLatestReadings, AppResources.dlgAlert_Option_OK, AppResources.dlgAlert_Option_Cancel_Caps, AppResources.dlgAlert_Title_ReloadAlert))
            {
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_RELOAD, 1);
                if (!string.IsNullOrEmpty(this.ConfigurationHeaderTitle))
                {
                    IsLoading = true;
                    // Pending rows for this site and sub-configuration are deleted before
                    // reloading, so unsaved entries are discarded and LoadData restores from the
                    // stored rows.
                    await this.mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, this.mSubConfigId);
                    new Thread(new ThreadStart(this.LoadData)) { Priority = ThreadPriority.AboveNormal }.Start(); ;
                    // The reload flag is set after the loading thread has been started.
                    mIsReload = true;
                }
            }
        }

        #region Save Task

        /// <summary>
        /// Save Measurement Reading.
        /// </summary>
        private async Task Save()
        {
            // The metric is reported before the try block, so it is counted even when saving
            // fails.
            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_SAVE, 1);
            try
            {
                LoadingMessage = AppResources.dlgLoadingIndicator_Text_Saving;
                IsLoading = true;
                // Saving unlocks the date and reload buttons again, since the form is cleared for
                // a new collection afterwards.
                this.IsEnabledCollectionDate = true;
                this.EnableReload = true;
                // A collection id taken from a reload is kept; otherwise all rows of this save
                // share one new Guid.
                if (!mCollectionId.HasValue)
                {
                    mCollectionId = Guid.NewGuid();
                }

                if (Device.RuntimePlatform == "Android")
                {
                    DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
                }

                // Pending rows for this site and sub-configuration are deleted first, since the
                // entries on screen are written again below as Submitted rows.
                await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, mSubConfigId);
                // A measurement is saved when it has a value, text other than "Select", an
                // annotation or a chosen option with a non-zero id. Example: an empty numeric
                // entry with annotation "ok" is saved; an option left on "Select" without
                // annotation is skipped.
                var measurementsList = MeasurementReadings.Where(i => !string.IsNullOrEmpty(i.ReadingValue) || (!string.IsNullOrEmpty(i.ReadingValueText) && i.ReadingValueText != "Select") || !string.IsNullOrEmpty(i.Annotation) || (i.SelectedOption != null && i.SelectedOption.OptionId != 0)).ToList();
                var CPAnnotation = MeasurementContextPoints.Where(i => !string.IsNullOrEmpty(i.Annotation)).ToList();
                if (mIsReload)
                {
                    CPAnnotation = MeasurementContextPoints.Where(i =>
                    (mPendingOrReloadAnnotations != null && mPendingOrReloadAnnotations.Select(j => j.ContextPointId).Contains(i.ContextPointId)) || !string.IsNullOrEmpty(i.Annotation)).ToList();
                    // On reload, measurements the user emptied are also included when they appear
                    // among the reloaded readings, so their stored value can be overwritten;
                    // context points whose reloaded annotation was cleared are included the same
                    // way.
                    measurementsList = MeasurementReadings.Where(i => (string.IsNullOrEmpty(i.ReadingValue) && (string.IsNullOrEmpty(i.ReadingValueText) || i.ReadingValueText == "Select") && (string.IsNullOrEmpty(i.Annotation) && (i.SelectedOption == null || i.SelectedOption.OptionId == 0)) && (mPendingOrReloadReading != null && mPendingOrReloadReading.Select(j => j.MeasurementInstanceId).Contains(i.MeasurementInstanceId))) || !string.IsNullOrEmpty(i.ReadingValue) || (!string.IsNullOrEmpty(i.ReadingValueText) && i.ReadingValueText != "Select") || !string.IsNullOrEmpty(i.Annotation) || (i.SelectedOption != null && i.SelectedOption.OptionId != 0)).ToList();
                }

                // One sync-action entity is reused for both sync records below; only SyncAction
                // changes between the two AddOrUpdateSyncAction calls.
                var edataSyncActionEntity = new EdataSyncActionEntity
                {
                    CreatedOn = DateTime.Now,
                    SyncStatus = SyncActionStatusType.Pending,
                    SiteId = App.Instance.SelectedSite.SiteId,
                    SiteDisplayText = App.Instance.SelectedSite.SiteDisplayText,
                    SyncMode = "Manual",
                    CollectionDate = CollectionDate,
                    SubConfigId = mSubConfigId,
                    CollectionId = mCollectionId
                };

                if (measurementsList != null && measurementsList.Any())
                {
                    foreach (var item in measurementsList)
                    {
                        // An option entry still on "Select" (saved for its annotation) has its
                        // value and text nulled before submission.
                        if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption && item.ReadingValueText == "Select")
                        {
                            item.ReadingValueText = null;
                            item.ReadingValue = null;
                        }

                        // After each submission the measurement's history is read again and
                        // re-formatted exactly as LoadData does, so the list shows the new
                        // reading.
                        await this.SubmitMeasurementReading(item);
                        var measurementReadings = await mMeasurementInstanceRepository.GetMeasurementReadingByIdAsync(
                            item.MeasurementInstanceId,
                            item.ContextPointId,
                            mSubConfigId);

                        if (measurementReadings != null && measurementReadings.Any())
                        {
                            item.MeasurementReadings = measurementReadings.ToUIModel();
                            item.HasHistoricalReadings = true;

                            if (item.IsRBI)
                            {
                                item.MeasurementReadings.Select(r =>
                                {
                                    if (r.ReadingValue != null)
                                    {
                                        r.ReadingValueText = this.FormatTotalAerobicBacteriaReading(double.Parse(r.ReadingValue.ToString()));
                                        r.ReadingValue = null;
                                    }

                                    return r;
                                }).ToList();
                            }

                            if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                            {
                                item.MeasurementReadings.Select(r =>
                                {
                                    if (r.ReadingValue != null && r.ReadingValueText == null && item.Options != null)
                                    {
                                        r.ReadingValueText = item.Options.Where(i => i.OptionId == r.ReadingValue).FirstOrDefault()?.OptionName;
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

                    // The measurement sync record is written only when at least one measurement
                    // was submitted.
                    edataSyncActionEntity.SyncAction = "SaveMeasurementReading";
                    await mSyncActionRepository.AddOrUpdateSyncAction(edataSyncActionEntity);
                }

                if (CPAnnotation != null && CPAnnotation.Any())
                {
                    foreach (var item in CPAnnotation)
                    {
                        // Each context-point annotation is submitted with the reload flag and then
                        // cleared in the form.
                        await this.SubmitGeneralAndCPAnnotation(item, null, AnnotationType.ContextPoint, mIsReload);
                        item.Annotation = string.Empty;
                    }
                }

                // A non-empty general comment is submitted; on a reload an emptied comment is
                // submitted too when the reloaded annotations had one, so the stored comment is
                // overwritten.
                if (!string.IsNullOrEmpty(GeneralCommentText))
                {
                    await this.SubmitGeneralAndCPAnnotation(null, GeneralCommentText, AnnotationType.EDataGeneral, mIsReload);
                }
                else if (mIsReload)
                {
                    if (mPendingOrReloadAnnotations?.FirstOrDefault(i => i.AnnotationType == AnnotationType.EDataGeneral) != null)
                    {
                        await SubmitGeneralAndCPAnnotation(null, GeneralCommentText, AnnotationType.EDataGeneral, mIsReload);
                    }
                }

                // The annotation sync record is written under the same conditions that led to an
                // annotation submission above.
                if (((CPAnnotation != null && CPAnnotation.Any()) || !string.IsNullOrEmpty(GeneralCommentText)) || (mIsReload && mPendingOrReloadAnnotations?.FirstOrDefault(i => i.AnnotationType == AnnotationType.EDataGeneral) != null))
                {
                    edataSyncActionEntity.SyncAction = "SaveGeneralAnnotation";
                    await mSyncActionRepository.AddOrUpdateSyncAction(edataSyncActionEntity);
                }

                // A second deletion removes pending rows that remain for this site and
                // sub-configuration after the submissions.
                await mMeasurementInstanceRepository.DeleteAllPendingRecordsByConfigId(App.Instance.SelectedSite.SiteId, mSubConfigId);
                // ClearReading resets the form, the reload flag and the collection id before a
                // sync can start.
                ClearReading();
                // A sync is started only when the app is connected and no sync is already running;
                // otherwise the saved rows wait for a later sync.
                if (App.IsConnected && !App.IsSyncInProgress)
                {
                    this.InvokeSyncOnSave();
                }

                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ReadingsSuccess, AlertIndicator.ConfirmationIndicator);
                IsLoading = false;
                IsEmptyOrFillAnnotations = false;
                SearchMeasurementText = string.Empty;
                mFilteredList = null;
            }
            catch (Exception ex)
            {
                // Failures are logged with the site id and message, shown in a snackbar, and the
                // loader is hidden; search and annotation state are reset only on success.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Save", "Exception while submitting values. SiteId: " + App.Instance.SelectedSite.SiteId.ToString() + ". Message: " + ex.Message, ex.StackTrace);
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ExceptionSubmittingReadings, AlertIndicator.ConfirmationIndicator);
                IsLoading = false;
            }
        }

        /// <summary>
        /// Invoke Auto Sync on Save.
        /// </summary>
        private void InvokeSyncOnSave()
        {
            // The sync service comes from DependencyService; when none is registered, nothing
            // happens.
            IAutoSync autoSyncSvc = DependencyService.Get<IAutoSync>();
            autoSyncSvc?.SyncNow();
        }

        /// <summary>
        /// Save Measurement Reading.
        /// </summary>
        /// <param name="cpMeasurement"> cpMeasurement.</param>
        /// <returns> Returns Task.</returns>
        private async Task SubmitMeasurementReading(ContextPointAndMeasurement cpMeasurement)
        {
            // Builds the Submitted entity for one measurement with the same identifying fields as
            // the pending row from EntryUnFocused.
            EdataMeasurementReadingEntity measurementReading = new EdataMeasurementReadingEntity();
            measurementReading.MeasurementInstanceId = cpMeasurement.MeasurementInstanceId;
            measurementReading.ContextPointId = cpMeasurement.ContextPointId;
            measurementReading.CurrentAnnotation = cpMeasurement.Annotation;
            measurementReading.Status = DataStatus.Submitted;
            measurementReading.SubConfigurationId = this.mSubConfigId;
            measurementReading.UnitName = cpMeasurement.UnitName;
            measurementReading.VelrirelNumericsUnitOrSpecies = cpMeasurement.VelrirelNumericsUnitOrSpecies;
            measurementReading.SiteId = App.Instance.SelectedSite.SiteId;
            measurementReading.CollectionId = this.mCollectionId;
            measurementReading.OriginType = cpMeasurement.OriginType;
            measurementReading.SourceApplication = cpMeasurement.SourceApplication;

            // Delivery-volume readings keep their own time; all others use the shared collection
            // date.
            if (cpMeasurement.EdataMeasurementDataType == MeasurementDataType.MeasurementASDeliveryVolume)
            {
                measurementReading.MeasurementInstanceDateTime = cpMeasurement.MeasurementInstanceDateTime;
            }
            else
            {
                measurementReading.MeasurementInstanceDateTime = this.CollectionDate;
            }

            if (!cpMeasurement.IsRBI)
            {
                // Non-RBI values: commas become dots and the text is parsed with the invariant
                // culture. Example: "2,75" gives 2.75; a value containing "Error" or an empty
                // value gives null, and text that fails to parse gives 0.
                if (!string.IsNullOrEmpty(cpMeasurement.ReadingValue) && !cpMeasurement.ReadingValue.Contains("Error"))
                {
                    double measurementvalue = 0.0;
                    double.TryParse(cpMeasurement.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out measurementvalue);
                    measurementReading.CurrentValue = measurementvalue;
                }
                else
                {
                    measurementReading.CurrentValue = null;
                }

                measurementReading.CurrentValueText = cpMeasurement.ReadingValueText;
            }
            else
            {
                // RBI values are stored as both text and number; "<1E+3" keeps its text and gives
                // 1000 through ConvertExponentialToDouble.
                if (!string.IsNullOrEmpty(cpMeasurement.ReadingValue))
                {
                    measurementReading.CurrentValueText = cpMeasurement.ReadingValue;
                    measurementReading.CurrentValue = ConvertExponentialToDouble(cpMeasurement.ReadingValue);
                }
                else
                {
                    measurementReading.CurrentValue = null;
                }
            }

            // A chosen option with a non-zero id overrides whatever was set above with its id and
            // name.
            if (cpMeasurement.SelectedOption != null && cpMeasurement.SelectedOption.OptionId != 0)
            {
                measurementReading.CurrentValue = cpMeasurement.SelectedOption.OptionId;
                measurementReading.CurrentValueText = cpMeasurement.SelectedOption.OptionName;
            }

            // Previous values mirror the current ones at submission.
            measurementReading.PreviousValue = measurementReading.CurrentValue;
            measurementReading.PreviousValueText = measurementReading.CurrentValueText;
            measurementReading.PreviousAnnotation = measurementReading.CurrentAnnotation;
            measurementReading.CreatedBy = App.WebUser.UserId;
            measurementReading.ModifiedBy = App.WebUser.UserId;
            await this.mMeasurementInstanceRepository.AddOrUpdateSubmitMeasurementReadingAsync(measurementReading);
        }

        /// <summary>
        ///  Save General Annotation.
        /// </summary>
        /// <param name="measurementDetails">measurementDetails.</param>
        /// <param name="genralAnnotation">genralAnnotation.</param>
        /// <param name="annotationType">annotationType.</param>
        private async Task SubmitGeneralAndCPAnnotation(MeasurementContextPoint measurementDetails, string genralAnnotation, AnnotationType annotationType, bool isReload)
        {
            // The Submitted annotation gets the collection date and collection id shared with the
            // readings of this save.
            EdataContextPointAnnotationEntity cpAnnotation = new EdataContextPointAnnotationEntity();
            cpAnnotation.SubConfigurationId = mSubConfigId;
            cpAnnotation.MeasurementDateTime = CollectionDate;
            cpAnnotation.AnnotationType = annotationType;
            cpAnnotation.Status = DataStatus.Submitted;
            cpAnnotation.CreatedBy = App.WebUser.UserId;
            cpAnnotation.ModifiedBy = App.WebUser.UserId;
            cpAnnotation.CollectionId = this.mCollectionId;
            cpAnnotation.SiteId = App.Instance.SelectedSite.SiteId;
            // A context-point annotation is written when it has text or, during a reload, even
            // when emptied, so the stored one is overwritten.
            if ((measurementDetails != null && !string.IsNullOrEmpty(measurementDetails.Annotation)) || (isReload && annotationType != AnnotationType.EDataGeneral))
            {
                cpAnnotation.ContextPointId = measurementDetails.ContextPointId;
                cpAnnotation.CurrentAnnotation = measurementDetails.Annotation;
                cpAnnotation.PreviousAnnotation = measurementDetails.Annotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(cpAnnotation, DataStatus.Submitted);
            }
            else if (!string.IsNullOrEmpty(genralAnnotation) || (isReload && annotationType == AnnotationType.EDataGeneral))
            {
                // General comments use the selected site's id as their ContextPointId; during a
                // reload an emptied general comment is still written.
                cpAnnotation.ContextPointId = App.Instance.SelectedSite.SiteId;
                cpAnnotation.CurrentAnnotation = genralAnnotation;
                cpAnnotation.PreviousAnnotation = genralAnnotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(cpAnnotation, DataStatus.Submitted);
            }
        }
        #endregion

        /// <summary>
        /// Clear Reading.
        /// </summary>
        private void ClearReading()
        {
            // All resets run inside syncLock; the CollectionDate update is posted to the main
            // thread and may run after the assignments that follow.
            lock (syncLock)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    CollectionDate = Convert.ToDateTime(DateTime.Now.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")));
                });
                CurrentDateTime = CollectionDate;
                MeasurementInstanceCurrentDateTime = CurrentDateTime;
                MeasurementInstanceDateTime = CurrentDateTime;
                GeneralCommentText = string.Empty;
                // Clearing the reload flag and collection id makes the next load use pending rows
                // and the next save create a new collection id.
                mIsReload = false;
                mCollectionId = null;
                // Select is lazy, so ToList is what runs the lambda over every reading; the lambda
                // changes the items in place.
                MeasurementReadings.Select(item =>
                {
                    item.MeasurementInstanceDateTime = MeasurementInstanceCurrentDateTime;
                item.MeasurementInstanceCurrentDateTime = MeasurementInstanceCurrentDateTime;
                // Option entries go back to the "Select" placeholder and their history ids are
                // turned into option names; other entries get empty value, text and annotation.
                if (item.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                    {
                        item.SelectedOption = item.Options[0];
                        item.ReadingValueText = item.Options[0].OptionName;
                        item.Annotation = string.Empty;
                        if (item.MeasurementReadings != null && item.MeasurementReadings.Any())
                        {
                            item.MeasurementReadings.Select(r =>
                            {
                                if (r.ReadingValue != null)
                                {
                                    r.ReadingValueText = item.Options.Where(i => i.OptionId == r.ReadingValue).FirstOrDefault()?.OptionName;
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

                        item.ReadingValue = string.Empty;
                        item.ReadingValueText = string.Empty;
                        item.Annotation = string.Empty;
                    }

                    return item;
                }).ToList();
            }
        }


        /// <summary>
        /// Entry Text Changed.
        /// </summary>
        /// <param name="measurementDetails">measurementDetails.</param>
        private void EntryTextChanged(ContextPointAndMeasurement measurementDetails)
        {
            try
            {
                // RBI entries and null input are skipped; their values are set through the camera
                // flow or restored from rows.
                if (measurementDetails != null && !measurementDetails.IsRBI)
                {
                    if (!string.IsNullOrEmpty(measurementDetails.ReadingValue))
                    {
                        CultureInfo currentCulture = CultureInfo.CurrentUICulture;
                        // The input must start with a minus, space, comma, digit or letter; any
                        // other first character fails and the last typed character is removed, so
                        // a lone "." becomes empty.
                        var pattern = "^[- 0, 0-9,a-z, A-Z].*\\d{0,9}([,\\.][\\d]{0,15})?([E][+\\-])?([\\d]{0,15})??$";
                        if (Regex.IsMatch(measurementDetails.ReadingValue, pattern))
                        {
                            // Input starting with a comma becomes "0."; "1,5" with only a comma
                            // becomes "1.5"; a value holding both a comma and a dot loses its last
                            // character.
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
                                measurementDetails.ReadingValue = measurementDetails.ReadingValue.Remove(measurementDetails.ReadingValue.Length - 1);
                            }
                            else if (!string.IsNullOrEmpty(measurementDetails?.ReadingValue) && measurementDetails.ReadingValue.Contains(","))
                            {
                                measurementDetails.ReadingValue = measurementDetails.ReadingValue.Replace(",", ".");
                            }

                            if (measurementDetails != null && measurementDetails.EdataMeasurementDataType == MeasurementDataType.MeasurementAsNumeric && !string.IsNullOrEmpty(measurementDetails.ReadingValue) && !measurementDetails.ReadingValue.Contains(currentCulture.NumberFormat.NumberDecimalSeparator) && currentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            {
                                measurementDetails.ReadingValue = measurementDetails.ReadingValue.Replace(",", ".");
                            }

                            if (measurementDetails?.ReadingValue != null)
                            {
                                // A second dot or comma is removed as soon as it is typed.
                                // Example: "1.2." splits into three parts and becomes "1.2".
                                var decimalSample = measurementDetails.ReadingValue.Split('.', StringSplitOptions.None);
                                var commaSep = measurementDetails.ReadingValue.Split(',', StringSplitOptions.None);
                                if (decimalSample.Length > 2 || commaSep.Length > 2)
                                {
                                    measurementDetails.ReadingValue = measurementDetails.ReadingValue.Remove(measurementDetails.ReadingValue.Length - 1);
                                }
                            }

                            // Every formula measurement that uses this one as a source is
                            // recomputed after each accepted change.
                            var calculatedMeasurementItems = mMeasurementCalculationMaps.Where(i => i.FromMeasurementInstanceId == measurementDetails.MeasurementInstanceId)?.ToList();
                            if (calculatedMeasurementItems != null)
                            {
                                foreach (var item in calculatedMeasurementItems)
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
                        // An emptied entry also recomputes its dependents, which Calculate then
                        // clears because a source has no value.
                        var calculatedMeasurementItems = mMeasurementCalculationMaps.Where(i => i.FromMeasurementInstanceId == measurementDetails.MeasurementInstanceId)?.ToList();
                        if (calculatedMeasurementItems != null)
                        {
                            foreach (var item in calculatedMeasurementItems)
                            {
                                Calculate(item.ToMeasurementInstanceId);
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
        ///  Calculate.
        /// </summary>
        /// <param name="measurementInstanceId">measurementInstanceId.</param>
        public void Calculate(long measurementInstanceId)
        {
            // Recomputes one formula measurement from the current entries of its sources and
            // writes the result into its entry.
            string mCalculatedValue = null;
            var calculationMeasurement = MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == measurementInstanceId);
            // Maps are selected by target, one per variable of the formula.
            List<EdataMeasurementInstanceCalculationMapsEntity> calculationMaps = mMeasurementCalculationMaps.Where(i => i.ToMeasurementInstanceId == measurementInstanceId).ToList();
            MeasurementReadingsCalculation calculation = new MeasurementReadingsCalculation();
            List<MeasurementInstanceCalculationMap> mCalculationMapsLite = new List<MeasurementInstanceCalculationMap>();
            // The configuration passed to CalculatedMeasurementValue carries the target's formula,
            // unit and unit/species id, taken from its entry.
            calculation.calculatedMeasurementInstanceConfiguration = new MeasurementInstanceConfiguration
            {
                CalculationConfiguration = new Bratero.IndustrialPlatform.Library.Model.AssetHarvesters.CalculationConfiguration
                {
                    Formula = calculationMeasurement?.Formula
                },
                DataCaptureDimensionalSubUnit = new Bratero.CorePlatform.Library.Model.UnitConversion.DimensionalSubUnit
                {
                    UnitName = calculationMeasurement?.UnitName
                },
                MeasurementInstanceLite = new Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceLite
                {
                    MeasurementInstanceId = measurementInstanceId,
                    Measurement = new Bratero.CorePlatform.Library.Model.Measurements.MeasurementLite
                    {
                        VelrirelNumericsUnitOrSpecies = calculationMeasurement?.VelrirelNumericsUnitOrSpecies,

                    }
                }
            };
            calculation.variableReadings = new List<MeasurementInstanceReadingLite>();
            foreach (var item in calculationMaps)
            {
                MeasurementInstanceCalculationMap measurementInstanceCalculationMap = new MeasurementInstanceCalculationMap();
                measurementInstanceCalculationMap.FromMeasurementInstanceId = item.FromMeasurementInstanceId;
                measurementInstanceCalculationMap.VariableName = item.VariableName;
                // The calculation type is copied from each map in turn, so the value from the last
                // map is the one used.
                calculation.calculatedMeasurementInstanceConfiguration.CalculationConfiguration.CalculationTypeId = (Bratero.CorePlatform.Library.Base.WaterFlowIntelligence.CalculationType)item.CalculationTypeId;
                MeasurementInstanceReadingLite readingLite = new MeasurementInstanceReadingLite();
                var fromMeasurement = MeasurementReadings.FirstOrDefault(i => i.MeasurementInstanceId == item.FromMeasurementInstanceId);
                // A source counts only when it has a value or text; exponent text such as "5E+4"
                // is converted, and any other text is parsed with the invariant culture after
                // commas become dots, keeping 0 when parsing fails.
                if (fromMeasurement != null && (!string.IsNullOrEmpty(fromMeasurement.ReadingValue) || !string.IsNullOrEmpty(fromMeasurement.ReadingValueText)))
                {
                    readingLite.MeasurementInstanceLite = new Bratero.CorePlatform.Library.Model.MeasurementInstances.MeasurementInstanceLite { MeasurementInstanceId = item.FromMeasurementInstanceId };
                    readingLite.DataCaptureDimensionalSubUnit = new DimensionalSubUnit { UnitName = MeasurementReadings.Where(p => p.MeasurementInstanceId == item.FromMeasurementInstanceId).Select(i => i.UnitName)?.FirstOrDefault() };
                    double? mReadingValue = 0;
                    if (CheckReadingIsInExponential(fromMeasurement.ReadingValue))
                    {
                        mReadingValue = ConvertExponentialToDouble(fromMeasurement.ReadingValue);
                        readingLite.MeasurementValue = new Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries.MeasurementValue { Value = mReadingValue };
                    }
                    else
                    {
                        double mValue;
                        if (double.TryParse(fromMeasurement.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mValue))
                        {
                            mReadingValue = mValue;
                        }
                        readingLite.MeasurementValue = new Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries.MeasurementValue { Value = mReadingValue };
                    }

                    // A reading is added only when its value passes isValidNumeric and the
                    // source's ReadingValue is not empty.
                    if (isValidNumeric(mReadingValue) && !(string.IsNullOrEmpty(fromMeasurement.ReadingValue)))
                    {
                        calculation.variableReadings.Add(readingLite);
                    }
                }

                mCalculationMapsLite.Add(measurementInstanceCalculationMap);
            }

            calculation.calculatedMeasurementInstanceConfiguration.MeasurementInstanceCalculationMaps = mCalculationMapsLite;
            // The formula runs only when every variable has a reading. Example: with maps for x
            // and y and only x filled, one reading against two maps leaves the result null, which
            // clears the target.
            if (calculationMaps.Count == calculation.variableReadings.Count)
            {
                mCalculatedValue = Convert.ToString(CalculatedMeasurementValue.GetCalculatedMeasurementValue(calculation));
            }

            // A result containing "Infinity", "NaN" or "∞" is shown as "Error" with null text; a
            // null result clears both fields.
            calculationMeasurement.ReadingValue = (mCalculatedValue != null && (mCalculatedValue.Contains("Infinity") || mCalculatedValue.Contains("NaN") || mCalculatedValue.Contains("∞"))) ? "Error" : mCalculatedValue;
            calculationMeasurement.ReadingValueText = (mCalculatedValue != null && (mCalculatedValue.Contains("Infinity") || mCalculatedValue.Contains("NaN") || mCalculatedValue.Contains("∞"))) ? null : mCalculatedValue;
            // The new value is stored as a pending row through EntryUnFocused without awaiting it.
            this.EntryUnFocused(calculationMeasurement);
        }

        /// <summary>
        /// Check value is exponential.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>Boolean.</returns>
        private bool CheckReadingIsInExponential(string value)
        {
            // After removing "<" and ">", the value must be digits, "E+" (any case) and digits.
            // Example: "<1E+3" and "5e+4" match; "1.5E+3" and "1000" do not.
            if (!string.IsNullOrEmpty(value))
            {
                var pattern = new Regex("^\\d+(E\\+)\\d+$", RegexOptions.IgnoreCase);
                value = value.Replace("<", "").Replace(">", "");
                return pattern.IsMatch(value);
            }

            return false;
        }

        /// <summary>
        /// True only when the value is non-null and its text form parses as a decimal; NaN,
        /// infinities, values beyond the decimal range and values printed in exponent form all give
        /// false.
        /// </summary>
        private bool isValidNumeric(double? value)
        {
            bool isValidNumeric = false;
            decimal d;
            if (value != null)
            {
                if (decimal.TryParse(value.ToString(), out d))
                    isValidNumeric = true;
            }

            return isValidNumeric;
        }

        /// <summary>
        /// Convert Exponential to double.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>Double.</returns>
        private double? ConvertExponentialToDouble(string value)
        {
            // Null or empty input gives null; any other text gives its parsed number or 0 when
            // parsing fails.
            double doubleValue = 0.0;
            if (!string.IsNullOrEmpty(value))
            {
                // The "<" and ">" prefixes are removed only from exponent-form text; other text
                // keeps them and then fails to parse, giving 0.
                if (this.CheckReadingIsInExponential(value))
                {
                    value = value.Replace("<", "").Replace(">", "");
                }

                CultureInfo customCulture = CultureInfo.CurrentUICulture;
                // Parsing uses NumberStyles.Any with the current UI culture. Example: "<1E+3"
                // becomes "1E+3" and then 1000.
                double.TryParse(value, System.Globalization.NumberStyles.Any, customCulture, out doubleValue);
                return doubleValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces each variable name in the formula with its value (commas turned into dots),
        /// evaluates it with EvalFormula, and returns the result rounded to two decimals as text.
        /// </summary>
        private string GetCalculatedValue(string formula, IDictionary<string, double?> childParameterReadings)
        {
            decimal? calculatedvalue = null;
            try
            {
                foreach (var item in childParameterReadings)
                {
                    // Replacement follows the dictionary's order, one key at a time, on the
                    // formula text.
                    formula = formula.Replace(item.Key, item.Value.ToString().Replace(",", "."));
                }

                // "Infinity" or "NaN" in the evaluated text gives "Error"; text that does not
                // parse as a decimal leaves the result null.
                string calculatedValue = new EvalFormula().EvalulateFormula(formula, "F11");
                if (calculatedValue.Contains("Infinity") || calculatedValue.Contains("NaN"))
                {
                    return "Error";
                }
                else
                {
                    decimal convertedCalculatedVal;
                    if (decimal.TryParse(calculatedValue, out convertedCalculatedVal))
                    {
                        calculatedvalue = Math.Round(convertedCalculatedVal, 2);
                    }
                }
            }
            catch (Exception)
            {
            }

            // A null result, from a parse failure or a caught exception, gives an empty string.
            return calculatedvalue.ToString();
        }

        /// <summary>
        /// Entry Focused.
        /// </summary>
        /// <param name="measurementDetails">measurementDetails.</param>
        private void EntryFocused(ContextPointAndMeasurement measurementDetails)
        {
            // Get measurement instance Id and tag that to command param
            try
            {
                // In search mode the next entry is the following item in mFilteredList; on the
                // last item the index is out of range and the catch block keeps focus on the
                // current entry.
                if (isTogledfromSearch)
                {
                    int currentIndex = mFilteredList.IndexOf(measurementDetails);
                    var newMeasurement = this.mFilteredList[currentIndex + 1];
                    entryFocusedCommand?.Execute(newMeasurement);
                }
                else
                {
                    // Otherwise the groups' lists are flattened in display order and the item
                    // after the current one is taken; on the last item DefaultIfEmpty returns the
                    // current one.
                    var newMeasurement = MeasurementsByContextPoints.AsEnumerable().SelectMany(a => a.MeasurementList).SkipWhile(e => e.MeasurementInstanceId != measurementDetails.MeasurementInstanceId).Skip(1).DefaultIfEmpty(measurementDetails).FirstOrDefault();
                    if (newMeasurement != null)
                    {
                        entryFocusedCommand?.Execute(newMeasurement);
                    }
                    else
                    {
                        entryFocusedCommand?.Execute(measurementDetails);
                    }
                }
            }
            catch (Exception)
            {
                entryFocusedCommand?.Execute(measurementDetails);
            }
        }

        /// <summary>
        /// Focus Entry UnFocused.
        /// </summary>
        /// <param name="measurementDetails">measurementDetails.</param>
        private async Task EntryUnFocused(ContextPointAndMeasurement measurementDetails)
        {
            try
            {
                // Null input does nothing; failures are reported to diagnostics instead of being
                // thrown.
                if (measurementDetails != null)
                {
                    {
                        double val;
                        // A non-RBI value that is not "Error" and does not parse as a number in
                        // the current culture is cleared and nothing is stored.
                        if (!string.IsNullOrEmpty(measurementDetails.ReadingValue) && !measurementDetails.ReadingValue.Contains("Error") && !double.TryParse(measurementDetails.ReadingValue, out val) && !measurementDetails.IsRBI)
                        {
                            measurementDetails.ReadingValue = string.Empty;
                            return;
                        }
                    }

                    // Builds the Pending row with the collection date, site, user and measurement
                    // fields that Save later rewrites as Submitted.
                    EdataMeasurementReadingEntity measurementReading = new EdataMeasurementReadingEntity();
                    measurementReading.MeasurementInstanceId = measurementDetails.MeasurementInstanceId;
                    measurementReading.ContextPointId = measurementDetails.ContextPointId;
                    measurementReading.MeasurementInstanceDateTime = this.CollectionDate;
                    measurementReading.CurrentAnnotation = measurementDetails.Annotation;
                    measurementReading.Status = DataStatus.Pending;
                    measurementReading.SubConfigurationId = this.mSubConfigId;
                    measurementReading.SiteId = App.Instance.SelectedSite.SiteId;
                    measurementReading.CreatedBy = App.WebUser.UserId;
                    measurementReading.ModifiedBy = App.WebUser.UserId;
                    measurementReading.VelrirelNumericsUnitOrSpecies = measurementDetails?.VelrirelNumericsUnitOrSpecies;
                    measurementReading.UnitName = measurementDetails?.UnitName;
                    measurementReading.OriginType = measurementDetails.OriginType;
                    measurementReading.SourceApplication = measurementDetails.SourceApplication;
                    // A non-null ReadingValue, even an empty one, is enough for a non-option
                    // measurement to take this branch, so clearing a numeric field stores a row
                    // with a null value.
                    if (measurementDetails.ReadingValue != null || !string.IsNullOrEmpty(measurementDetails.ReadingValueText) || !string.IsNullOrEmpty(measurementDetails.Annotation))
                    {
                        if (measurementDetails.EdataMeasurementDataType != MeasurementDataType.MeasurementAsOption)
                        {
                            // RBI text goes through ConvertExponentialToDouble; other values are
                            // parsed with the invariant culture after commas become dots; "Error"
                            // or empty gives null.
                            if (!string.IsNullOrEmpty(measurementDetails.ReadingValue) && measurementDetails.IsRBI)
                            {
                                measurementReading.CurrentValue = this.ConvertExponentialToDouble(measurementDetails.ReadingValue);
                            }
                            else if (!string.IsNullOrEmpty(measurementDetails.ReadingValue) && !measurementDetails.ReadingValue.Contains("Error"))
                            {
                                double measurementvalue = 0.0;
                                double.TryParse(measurementDetails.ReadingValue.Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out measurementvalue);
                                measurementReading.CurrentValue = measurementvalue;
                            }
                            else
                            {
                                measurementReading.CurrentValue = null;
                            }

                            measurementReading.CurrentValueText = measurementDetails.ReadingValueText;
                            await this.mMeasurementInstanceRepository.AddOrUpdateMeasurementReadingAsync(measurementReading, DataStatus.Pending);

                            return;
                        }
                    }

                    // Option measurements are stored when they have an annotation or a choice
                    // other than "Select", and the chosen id and name are copied into both the
                    // entry and the row.
                    if (measurementDetails.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption)
                    {
                        if (!string.IsNullOrEmpty(measurementDetails.Annotation) || (measurementDetails.SelectedOption != null && measurementDetails.SelectedOption.OptionName != "Select"))
                        {
                            if (measurementDetails.SelectedOption != null)
                            {
                                measurementDetails.ReadingValueText = measurementDetails.SelectedOption.OptionName;
                                measurementDetails.ReadingValue = measurementDetails.SelectedOption.OptionId.ToString();
                                measurementReading.CurrentValue = measurementDetails.SelectedOption.OptionId;
                                measurementReading.CurrentValueText = measurementDetails.SelectedOption.OptionName;
                            }

                            await this.mMeasurementInstanceRepository.AddOrUpdateMeasurementReadingAsync(measurementReading, DataStatus.Pending);

                            return;
                        }
                    }

                    // Reached when nothing is left to store: an option entry's text is reset to
                    // the selected option's name and the pending row is deleted.
                    if (measurementDetails.EdataMeasurementDataType == MeasurementDataType.MeasurementAsOption && measurementDetails.SelectedOption != null)
                    {
                        measurementDetails.ReadingValueText = measurementDetails.SelectedOption.OptionName;
                    }

                    await this.mMeasurementInstanceRepository.DeleteMeasurementReadingAsync(measurementReading);
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
            }
        }

        /// <summary>
        /// Save General Annotation.
        /// </summary>
        /// <param name="measurementDetails">measurementDetails.</param>
        /// <param name="genralAnnotation">genralAnnotation.</param>
        /// <param name="annotationType">annotationType.</param>
        private async Task SaveGeneralAndCPAnnotation(MeasurementContextPoint measurementDetails, string genralAnnotation, AnnotationType annotationType)
        {
            // Unlike SubmitGeneralAndCPAnnotation, this writes Pending rows without a collection
            // id, on each focus change.
            EdataContextPointAnnotationEntity cpAnnotation = new EdataContextPointAnnotationEntity();
            cpAnnotation.SubConfigurationId = mSubConfigId;
            cpAnnotation.SiteId = App.Instance.SelectedSite.SiteId;
            cpAnnotation.MeasurementDateTime = CollectionDate;
            cpAnnotation.AnnotationType = annotationType;
            cpAnnotation.Status = DataStatus.Pending;
            cpAnnotation.CreatedBy = App.WebUser.UserId;
            cpAnnotation.ModifiedBy = App.WebUser.UserId;
            // A context point with text is upserted under its own id; general comment text is
            // upserted without setting a ContextPointId.
            if (measurementDetails != null && !string.IsNullOrEmpty(measurementDetails.Annotation))
            {
                IsEmptyOrFillAnnotations = true;
                cpAnnotation.ContextPointId = measurementDetails.ContextPointId;
                cpAnnotation.CurrentAnnotation = measurementDetails.Annotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(cpAnnotation, DataStatus.Pending);
            }
            else if (!string.IsNullOrEmpty(genralAnnotation))
            {
                IsEmptyOrFillAnnotations = true;
                cpAnnotation.CurrentAnnotation = genralAnnotation;
                await mMeasurementInstanceRepository.AddOrUpdateGeneralAndContextPointAnnotations(cpAnnotation, DataStatus.Pending);
            }
            else
            {
                // With no text, the pending row is deleted; only the context-point case sets the
                // id used for deletion.
                if (annotationType == AnnotationType.ContextPoint)
                {
                    cpAnnotation.ContextPointId = measurementDetails.ContextPointId;
                }

                await mMeasurementInstanceRepository.DeleteGeneralAndContextPointAnnotations(cpAnnotation);
            }

            // The annotation indicator is recomputed from the general comment and all
            // context-point annotations, whatever was just saved.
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
        /// Show OptionPicker.
        /// </summary>
        /// <param name="obj">obj.</param>
        private void ShowOptionPicker(object obj)
        {
            // Expects the RadPicker control as the parameter; a null parameter or a picker without
            // items does nothing.
            if (obj != null)
            {
                RadPicker picker = (RadPicker)obj;
                if (picker.ItemsSource != null)
                {
                    picker.Focus();
                    // The picker is opened through its toggle command, and the selection handler
                    // unfocuses it once a choice is made.
                    picker.ToggleCommand.Execute(true);
                    picker.SelectionChanged += this.OptionPicker_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Filter Measurement Readings.
        ///</summary>
        private void FilterMeasurementReadings()
        {
            string keyword;
            try
            {
                // An empty search sends true to the toggle command, which rebuilds the full
                // grouping and drops the filtered list.
                if (string.IsNullOrEmpty(SearchMeasurementText))
                {
                    this.isTogledfromSearch = false;
                    ToggleExpandAndCollapseAllCommand.Execute(true);
                }

                // Filtering starts at three characters; one or two characters leave the current
                // grouping unchanged.
                if (!string.IsNullOrEmpty(SearchMeasurementText) && (SearchMeasurementText.Length > 2))
                {
                    keyword = SearchMeasurementText.ToLowerInvariant();
                    if (this.mMeasurementReadings?.Count > 0)
                    {
                        // Matches are case-insensitive substrings of the context point name or the
                        // measurement name. Example: "pho" matches a measurement named "Phosphate"
                        // in any context point.
                        mFilteredList = this.mMeasurementReadings.Where(x => new[] { x.ContextPointName?.ToLowerInvariant(), x.MeasurementName?.ToLowerInvariant() }.Any(s => s != null && s.Contains(keyword))).ToList();
                        List<long> contextPointId = mFilteredList.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(a => a.LastOrDefault().ContextPointId).ToList();
                        if (mFilteredList != null && mFilteredList.Count > 0)
                        {
                            this.isTogledfromSearch = true;
                            // Groups are built like LoadData's, but each group's items are taken
                            // from mFilteredList by context point name, in that list's order.
                            this.MeasurementsByContextPoints = mFilteredList.OrderBy(i => i.SequenceNumber).GroupBy(a => a.ContextPointName).Select(f => new MeasurementGroup(f.Key, f.FirstOrDefault().ContextPointId, false, f.FirstOrDefault().ContextPointId.Equals(contextPointId.LastOrDefault()) ? "500" : "0", mFilteredList.Where(x => x.ContextPointName.Equals(f.Key)).ToList()));
                        }
                        else
                        {
                            // No match sets the groups to null, leaving the search flag as it was.
                            this.MeasurementsByContextPoints = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any error during filtering leaves search mode off.
                this.isTogledfromSearch = false;
            }
        }

        /// <summary>
        ///  Option Picker Selected Index Changed
        /// </summary>
        /// <param name="sender">Sender control object.</param>
        /// <param name="e">Event arguments.</param>
        private void OptionPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removes focus from the picker that raised the selection change.
            var picker = (RadPicker)sender;
            if (picker != null)
            {
                picker.Unfocus();
            }
        }

        /// <summary>
        /// Show DateChanged Validation.
        /// </summary>
        /// <param name="selectedDateTime">selectedDateTime.</param>
        private async void ShowDateChangedValidation(DateTime? selectedDateTime)
        {
            // Every pending reading and annotation whose time differs from the chosen one is moved
            // to it; a null choice differs from every stored time and Convert.ToDateTime then
            // gives DateTime.MinValue.
            this.mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_DATETIME_CHANGED, 1);
            List<EdataMeasurementReadingEntity> measurementReadingEntities = await mMeasurementInstanceRepository.GetMeasurementReadingByConfigIdAsync(mSubConfigId);
            foreach (var measurementReading in measurementReadingEntities)
            {
                if (selectedDateTime != measurementReading.MeasurementInstanceDateTime)
                {
                    await mMeasurementInstanceRepository.UpdateMeasurementReadingAsync(measurementReading, Convert.ToDateTime(selectedDateTime));
                }
            }

            var generalAnnotationEntities = await mMeasurementInstanceRepository.GetContextPointAnnotationByConfigId(mSubConfigId);
            foreach (var generalAnnotation in generalAnnotationEntities)
            {
                if (selectedDateTime != generalAnnotation.MeasurementDateTime)
                {
                    await mMeasurementInstanceRepository.UpdateGeneralAndContextPointAnnotations(generalAnnotation, Convert.ToDateTime(selectedDateTime));
                }
            }

            // After the move, all stored readings and annotations are read again and compared with
            // the chosen time as text in the UI format with en-GB.
            List<EdataMeasurementReadingEntity> reading = await mMeasurementInstanceRepository.GetAllMeasurementReadingByIdAsync(mSubConfigId);
            var pendingOrReloadAnnotations = await mMeasurementInstanceRepository.GetAllCPAndGeneralAnnotationByConfigId(mSubConfigId, App.Instance.SelectedSite.SiteId);
            var readingMeasurements = reading.Where(i => i.MeasurementInstanceDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == selectedDateTime?.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
            var cpAnnotations = pendingOrReloadAnnotations.Where(i => i.MeasurementDateTime.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) == selectedDateTime?.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB"))).ToList();
            // The validation message is shown when any reading or annotation prints the same time;
            // it is never hidden here, only by ShowHideDateTimeValidation.
            if (readingMeasurements.Count > 0 || cpAnnotations.Count > 0)
            {
                this.IsDateTimeVaildationVisible = true;
            }
        }
    }
}
