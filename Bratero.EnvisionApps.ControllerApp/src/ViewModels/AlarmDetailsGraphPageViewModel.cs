/*
 * Shows a graph of one controller parameter's readings, either in the context of a chosen alarm or
 * for a controller alone, and can save a screenshot of the page. On arrival, OnNavigatedTo reads
 * the alarm, controller and parameter ids, fills the parameter list, then runs
 * PopulateGraphDetails. That fetches readings through the web API, sets axis bounds and labels in
 * RefreshGraphData, and buckets the readings into LineSeriesData. Choosing another parameter in
 * the picker updates the limit labels and reruns the same pipeline. The chosen parameter id is
 * mirrored into App.ParameterIdForData, which the no-alarm fetch reads and which is written back
 * on leaving. When App.Instance.IsEmailAttachment is set, the page captures a screenshot and
 * navigates back by itself.
 */
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmDetailsGraphPageViewModel : ViewModelBase, INavigationAware
    {
        private int mSelectedAlarmId;
        private int mSelectedControllerId;
        private int mSelectedConTechId;
        private int mSelectedParameterId;
        /// <summary>
        /// Divisor for widening a flat, non-zero series: bounds become min - min/2 and max + max/2,
        /// so readings that are all 10 give an axis from 5 to 15.
        /// </summary>
        private int mPlotThresholdForMinMax = 2;
        /// <summary>
        /// Value a flat series is compared against to choose the fixed padding; nothing in this
        /// class assigns it, so it holds 0.
        /// </summary>
        private int mZeroMinMaxValue;
        /// <summary>
        /// Parameter id used for fetching readings. It is set from the ParameterId navigation value
        /// or the picker, and copied to App.ParameterIdForData when leaving.
        /// </summary>
        private int mParameterIdForData;

        /// <summary>
        /// Padding for a series whose readings are all zero, giving an axis from -0.5 to 0.5.
        /// </summary>
        private double mMinMaxValue = 0.5;

        private string mNoDataORSingleDataValue;
        private string mAlarmGraphLegendName = string.Empty;
        private string mSelectedParameterName;

        private bool mIsNoDataVisible;
        private bool mHasParameters;
        private bool mIsAlarmThresholdLimitValue;
        private bool mLowLimitVisible;
        private bool mHighLimitVisible;
        private bool mSavetoPhotoGalleryVisible;
        /// <summary>
        /// Starts true and is replaced by the alarm's IsControllerNextGen flag when an alarm is
        /// passed in; only the alarm fetch sends it.
        /// </summary>
        private bool mSelectedIsNexGen = true; 

        private IAlarmsViewModel mAlarmsViewModel;
        private IControllersViewModel mControllersViewModel;

        private Alarm mSelectedAlarm;
        private AlarmPlotData mAlarmData;
        private ControllerParameter mSelectedControllerParameter;

        private ObservableCollection<ControllerParameter> mControllerParameters;
        private ObservableCollection<AlarmLineSeriesPlotData> mLineSeriesData;

        /// <summary>
        /// Readings from the last successful fetch, null before the first one. PopulateGraphDetails
        /// buckets this list after each fetch.
        /// </summary>
        private List<AlarmPlotData> mAlarmPlotData;
        

        public ControllerParameter SelectedControllerParameter
        {
            get => mSelectedControllerParameter;
            set
            {
                mSelectedControllerParameter = value;
                RaisePropertyChanged("SelectedControllerParameter");
            }
        }

        public AlarmPlotData AlarmData
        {
            get => mAlarmData;
            set
            {
                mAlarmData = value;
                RaisePropertyChanged("AlarmData");
            }
        }

        public ObservableCollection<AlarmLineSeriesPlotData> LineSeriesData
        {
            get => mLineSeriesData;
            set
            {
                mLineSeriesData = value;
                RaisePropertyChanged("LineSeriesData");
            }
        }

        public ObservableCollection<ControllerParameter> ControllerParameters
        {
            get => mControllerParameters;
            set
            {
                mControllerParameters = value;
                RaisePropertyChanged("ControllerParameters");
            }
        }

        public string NoDataORSingleDataValue
        {
            get => mNoDataORSingleDataValue;
            set
            {
                mNoDataORSingleDataValue = value;
                RaisePropertyChanged("NoDataORSingleDataValue");
            }
        }

        public string SelectedParameterName
        {
            get => mSelectedParameterName;
            set
            {
                mSelectedParameterName = value;
                RaisePropertyChanged("SelectedParameterName");
            }
        }

        public string GraphLegendName { get; set; }

        public bool LowLimitVisible
        {
            get => mLowLimitVisible;
            set
            {
                mLowLimitVisible = value;
                RaisePropertyChanged("LowLimitVisible");
            }
        }

        public bool HasParameters
        {
            get => mHasParameters;
            set
            {
                mHasParameters = value;
                RaisePropertyChanged("HasParameters");
            }
        }

        public bool HighLimitVisible
        {
            get => mHighLimitVisible;
            set
            {
                mHighLimitVisible = value;
                RaisePropertyChanged("HighLimitVisible");
            }
        }
        public bool SavetoPhotoGalleryVisible
        {
            get => mSavetoPhotoGalleryVisible;
            set
            {
                mSavetoPhotoGalleryVisible = value;
                RaisePropertyChanged("SavetoPhotoGalleryVisible");
            }
        }

        public bool IsNoDataVisible
        {
            get => mIsNoDataVisible;
            set
            {
                mIsNoDataVisible = value;
                RaisePropertyChanged("IsNoDataVisible");
            }
        }

        public bool IsAlarmThresholdLimitValue
        {
            get => mIsAlarmThresholdLimitValue;
            set
            {
                mIsAlarmThresholdLimitValue = value;
                RaisePropertyChanged("IsAlarmThresholdLimitValue");
            }
        }
        public DelegateCommand CollapseGraphCommand { get; }

        public DelegateCommand RefreshGraphCommand { get; }

        public DelegateCommand PopulateGraphDetailsCommand { get; }

        public DelegateCommand SavetoPhotoGalleryButtonCommand { get; }

        public DelegateCommand ShowSavetoPhotoCommand { get; }

        public DelegateCommand CancelButtonCommand { get; }

        public DelegateCommand<object> ShowControllerParametersPickerCommand { get; }
        
        /// <summary>
        /// Raised with null sender and null args after each fetch attempt made while connected,
        /// including one whose service call failed.
        /// </summary>
        public event EventHandler UpdateChartMinMaxValue;

        public AlarmDetailsGraphPageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModel, IControllersViewModel controllersViewModel,
            ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, string.Empty)
        {
            mAlarmsViewModel = alarmsViewModel;
            mControllersViewModel = controllersViewModel;
            // IsLoading stays true until the first PopulateGraphDetails finishes; the
            // email-attachment loop in OnNavigatedTo polls this flag.
            IsLoading = true;
            // Created here so PopulateControllerParameters can write limit labels into it before
            // any readings arrive.
            AlarmData = new AlarmPlotData();
            Title = "Alarm Details Graph";
            PopulateGraphDetailsCommand = new DelegateCommand(async () => await PopulateGraphDetails());
            CollapseGraphCommand = new DelegateCommand(CollapseGraph);
            RefreshGraphCommand = new DelegateCommand(async () => await RefreshGraph());
            SavetoPhotoGalleryButtonCommand = new DelegateCommand(async () => await SavetoPhotoGalleryButton(false));
            ShowSavetoPhotoCommand = new DelegateCommand(SavetoPhotoGallery);
            CancelButtonCommand = new DelegateCommand(CancelButton);
            ShowControllerParametersPickerCommand = new DelegateCommand<object>(ShowControllerParametersPicker);
        }

        /// <summary>
        /// Receives the Picker itself as the command parameter, shows and focuses it, and attaches
        /// the selection handler. The handler detaches itself only after a non-null item is picked.
        /// </summary>
        private void ShowControllerParametersPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.IsVisible = true;
                picker.Focus();
                picker.SelectedIndexChanged += ControllerParametersPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Runs on the main thread. A negative index means nothing is selected and is ignored. A
        /// pick copies the name and id, builds the limit labels as value, space and unit (a low
        /// value of 5 with unit "pH" gives "5 pH"), hides any limit that is null, and reloads the
        /// graph.
        /// </summary>
        private void ControllerParametersPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var picker = (Picker)sender;
                if (picker != null && picker.SelectedIndex >= 0)
                {
                    SelectedControllerParameter = (ControllerParameter)picker.SelectedItem;
                    if (SelectedControllerParameter != null)
                    {
                        SelectedParameterName = SelectedControllerParameter.ParameterName;
                        mParameterIdForData = SelectedControllerParameter.ParameterId;
                        // The no-alarm fetch in PopulateGraphData reads App.ParameterIdForData
                        // rather than the field, so both must change together.
                        App.ParameterIdForData = SelectedControllerParameter.ParameterId;
                        if (SelectedControllerParameter.ParameterLowValue != null)
                        {
                            LowLimitVisible = true;
                            AlarmData.AlarmLowLimit = SelectedControllerParameter.ParameterLowValue + " " + SelectedControllerParameter.Unit;
                        }
                        else
                        {
                            LowLimitVisible = false;
                            AlarmData.AlarmLowLimit = string.Empty;
                        }
                        if (SelectedControllerParameter.ParameterHighValue != null)
                        {
                            HighLimitVisible = true;
                            AlarmData.AlarmHighLimit = SelectedControllerParameter.ParameterHighValue + " " + SelectedControllerParameter.Unit;
                        }
                        else
                        {
                            HighLimitVisible = false;
                            AlarmData.AlarmHighLimit = string.Empty;
                        }
                        // Execute starts the async reload without awaiting it, so the handler is
                        // detached before the new readings arrive.
                        PopulateGraphDetailsCommand.Execute();
                        picker.SelectedIndexChanged -= ControllerParametersPicker_SelectedIndexChanged;
                    }
                }
            });
        }

        /// <summary>
        /// Loads the controller's parameters and preselects the one matching mParameterIdForData.
        /// With no match the label reads "--Select--", and with an empty list it reads "--No
        /// Parameters--". HasParameters becomes true only for a non-empty list.
        /// </summary>
        private void PopulateControllerParameters()
        {
            ControllerParameters = mControllersViewModel.GetControllerParameterByControllerId(mSelectedControllerId);
            if (ControllerParameters.Any())
            {
                SelectedControllerParameter = ControllerParameters.Where(item => item.ParameterId == mParameterIdForData).FirstOrDefault();
                if (SelectedControllerParameter != null)
                {
                    SelectedParameterName = SelectedControllerParameter.ParameterName;
                    if (SelectedControllerParameter.ParameterLowValue != null)
                    {
                        LowLimitVisible = true;
                        AlarmData.AlarmLowLimit = SelectedControllerParameter.ParameterLowValue + " " + SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        LowLimitVisible = false;
                        AlarmData.AlarmLowLimit = string.Empty;
                    }
                    if (SelectedControllerParameter.ParameterHighValue != null)
                    {
                        HighLimitVisible = true;
                        AlarmData.AlarmHighLimit = SelectedControllerParameter.ParameterHighValue + " " + SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        HighLimitVisible = false;
                        AlarmData.AlarmHighLimit = string.Empty;
                    }
                }
                else
                {
                    SelectedParameterName = "--Select--";
                }
                HasParameters = true;
            }
            else
            {
                SelectedParameterName = "--No Parameters--";
            }
        }

        /// <summary>
        /// Without a data connection it only shows an alert and does not raise
        /// UpdateChartMinMaxValue. Without an alarm it asks for plain graph details. With an alarm
        /// it asks for graph details together with threshold data, keyed by alarm, tech and
        /// next-gen flag. On a service error the callback clears IsLoading and shows a failure
        /// toast.
        /// </summary>
        private async Task PopulateGraphData()
        {
            if (await App.IsDataConnected())
            {
                if (mSelectedAlarm == null)
                {
                    var graphDetailsWithNoAlarm = default(Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmGraphDetails);
                    await AlarmsServiceClientHelper.PerformActionAsync(() =>
                    {
                        // Blocks on .Result inside the action, and the readings are applied inside
                        // the action as well, so a failure in either step goes to the error
                        // callback.
                        graphDetailsWithNoAlarm = App.WebApi.GetGraphDetails(mSelectedControllerId, new List<int?>() { App.ParameterIdForData }).Result;
                        RefreshGraphData(graphDetailsWithNoAlarm.ReadingList);
                        return true;
                    }, (ex) =>
                    {
                        IsLoading = false;
                        ShowToastMessage(AppResources.txtFailureMessage);
                    }, new ServiceDiagnostics
                    {
                        ServiceName = "GetGraphDetails",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            { "controllerId", mSelectedControllerId.ToString() },
                            { "parameterIds", App.ParameterIdForData.ToString() }
                        }
                    });
                }
                else
                {
                    var activeAlarms = default(Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmGraphDetailsandRecommendations);
                    await AlarmsServiceClientHelper.PerformActionAsync(() =>
                    {
                        // Only the fetch happens inside the action. The readings and threshold are
                        // applied afterwards, from the captured result.
                        activeAlarms = App.WebApi.GetGraphDetailsAndSacRecommendations(mSelectedControllerId, new List<int?>() { mParameterIdForData }, mSelectedAlarmId, mSelectedConTechId, mSelectedIsNexGen).Result;
                        return true;
                    }, (ex) =>
                    {
                        IsLoading = false;
                        ShowToastMessage(AppResources.txtFailureMessage);
                    }, new ServiceDiagnostics
                    {
                        ServiceName = "GetGraphDetailsAndSACRecommendationsAsync",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            { "controllerId", mSelectedControllerId.ToString() },
                            { "parameterIds", mParameterIdForData.ToString() },
                            { "NUM_DAYS_ALARM_GRAPH_DATA", AppSettingsManager.Settings["NUM_DAYS_ALARM_GRAPH_DATA"].ToString() },
                            { "contAlarmLogId", mSelectedAlarmId.ToString() },
                            { "conTechId", mSelectedConTechId.ToString() },
                            { "isNextGenController", mSelectedIsNexGen.ToString() }
                        }
                    });
                    // activeAlarms stays at its default null when the call fails, which leaves the
                    // previous readings and threshold display unchanged.
                    if (activeAlarms != null)
                    {
                        RefreshGraphData(activeAlarms.ReadingList);
                        if (activeAlarms.ThresholdDetails != null)
                        {
                            // The threshold text comes from the alarms view model. Its visibility
                            // then depends only on whether that text is empty.
                            AlarmData.AlarmThresholdLimitValue = mAlarmsViewModel.GetAlarmThresholdValue(activeAlarms.ThresholdDetails.ThresholdValue,
                                                                    activeAlarms.ThresholdDetails.ThresholdLowLimit, activeAlarms.ThresholdDetails.ThresholdHighLimit, mSelectedAlarm.AlarmUnit);
                            // An empty or null threshold text hides the threshold display.
                            if (string.IsNullOrEmpty(AlarmData.AlarmThresholdLimitValue))
                            {
                                IsAlarmThresholdLimitValue = false;
                            }
                            else
                            {
                                IsAlarmThresholdLimitValue = true;
                            }
                        }
                        else
                        {
                            IsAlarmThresholdLimitValue = false;
                        }
                    }

                }
                UpdateChartMinMaxValue?.Invoke(null, null);
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Maps readings to plot points and derives the axis range. A single reading also puts its
        /// value and formatted date in the no-data label. Distinct values use the exact min and
        /// max. An all-zero series is padded by 0.5 each way. Any other flat series is widened by
        /// half its value (all 10 gives 5 to 15). An empty list shows the no-data text and leaves
        /// the bounds as they were.
        /// </summary>
        private void RefreshGraphData(List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading> readingsList)
        {
            // The legend name starts as an empty string and becomes the alarm's name when an alarm
            // is passed in.
            if (mAlarmGraphLegendName != null)
            {
                AlarmData.AlarmGraphLegendName = mAlarmGraphLegendName;
            }

            mAlarmPlotData = readingsList
                  .Select(d => new AlarmPlotData
                  {
                      MeasureDate = d.MeasureDate,
                      Value = d.Value,
                      ParameterID = d.ParameterId == 0 ? 0 : d.ParameterId
                  })
                  .ToList();

            if (mAlarmPlotData != null && mAlarmPlotData.Count != 0)
            {
                if (mAlarmPlotData.Count == 1)
                {
                    IsNoDataVisible = true;
                    NoDataORSingleDataValue = $"{mAlarmPlotData.FirstOrDefault().Value} \n {DisplayFormats.ToBrateroDateTimeFormat(mAlarmPlotData.FirstOrDefault().MeasureDate)}";
                }
                else
                {
                    IsNoDataVisible = false;
                }

                // Equal min and max means every reading has the same value, which would leave the
                // chart with a zero-height range.
                if (mAlarmPlotData.Min(x => x.Value) == mAlarmPlotData.Max(x => x.Value))
                {
                    if (mAlarmPlotData.Min(x => x.Value) == mZeroMinMaxValue && mAlarmPlotData.Max(x => x.Value) == mZeroMinMaxValue)
                    {
                        AlarmData.AlarmMinPlotValue = mAlarmPlotData.Min(x => x.Value) - mMinMaxValue;
                        AlarmData.AlarmMaxPlotValue = mAlarmPlotData.Max(x => x.Value) + mMinMaxValue;
                    }
                    else
                    {
                        AlarmData.AlarmMinPlotValue = mAlarmPlotData.Min(x => x.Value) - (mAlarmPlotData.Min(x => x.Value) / mPlotThresholdForMinMax);
                        AlarmData.AlarmMaxPlotValue = mAlarmPlotData.Max(x => x.Value) + (mAlarmPlotData.Max(x => x.Value) / mPlotThresholdForMinMax);
                    }
                }
                else
                {
                    AlarmData.AlarmMinPlotValue = mAlarmPlotData.Min(x => x.Value);
                    AlarmData.AlarmMaxPlotValue = mAlarmPlotData.Max(x => x.Value);
                }
                
            }
            else
            {
                IsNoDataVisible = true;
                NoDataORSingleDataValue = AppResources.txtNoData;
            }
        }

        /// <summary>
        /// Fetches the readings, then groups them by the integer quotient of their ticks and the
        /// sample interval's ticks, keeping the first reading of each bucket. With a 15-minute
        /// interval, readings at 10:02 and 10:14 share a bucket and 10:16 starts the next one.
        /// GroupBy keeps buckets in the order they first appear in the readings.
        /// </summary>
        private async Task PopulateGraphDetails()
        {
            IsLoading = true;
            await PopulateGraphData();
            IsLoading = false;
            // mAlarmPlotData is null only if no fetch has succeeded yet. After a failed fetch the
            // previous readings are bucketed again.
            if (mAlarmPlotData != null)
            {
                var interval = new TimeSpan(0, App.GRAPH_DETAIL_SAMPLE_INTERVAL_IN_MINUTES, 0);
                var chartdata = mAlarmPlotData.GroupBy(dte => dte.MeasureDate.Ticks / interval.Ticks)
               .Select(a => new AlarmLineSeriesPlotData
               {
                   AlarmPlotValue = a.ToList().FirstOrDefault().Value,
                   MeasureDate = a.ToList().FirstOrDefault().MeasureDate
               });
                LineSeriesData = new ObservableCollection<AlarmLineSeriesPlotData>(chartdata);
            }
        }

        /// <summary>
        /// Clears the event's subscribers and publishes the current parameter id to App before
        /// going back.
        /// </summary>
        private async void CollapseGraph()
        {
            UpdateChartMinMaxValue = null;
            App.ParameterIdForData = mParameterIdForData;
            await NavigateBackAsync();
        }

        /// <summary>
        /// Reloads the readings, bounds and labels only. LineSeriesData is not rebuilt here, unlike
        /// in PopulateGraphDetails.
        /// </summary>
        private async Task RefreshGraph()
        {
            IsLoading = true;
            await PopulateGraphData();
            IsLoading = false;
        }

        /// <summary>
        /// Checks the storage permission and requests it if needed, first showing a rationale alert
        /// when the platform asks for one. Once granted, it hides the save prompt and names the
        /// file after the alarm. Invalid file-name characters and spaces are removed, and without
        /// an alarm name it falls back to a timestamp with a 12-hour clock and an AM/PM suffix. The
        /// returned path is always stored in EmailAttachmentPath. Toasts are shown only outside
        /// email-attachment mode.
        /// </summary>
        private async Task SavetoPhotoGalleryButton(bool forEmailAttachment)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
            if (status != PermissionStatus.Granted)
                {
                if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage))
                {
                    App.Instance.DisplayAlert(AppResources.txtStoragePermissionGranted, AppResources.txtOk, AppResources.txtAllowStorage);
                }
                var result = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                if (result.ContainsKey(Permission.Storage))
                {
                    status = result[Permission.Storage];
                }
            }

            if (status == PermissionStatus.Granted)
            {
                SavetoPhotoGalleryVisible = false;
                string AlarmName;
                if (mSelectedAlarm != null && !string.IsNullOrEmpty(mSelectedAlarm.AlarmName))
                {
                    AlarmName = string.Join("", mSelectedAlarm.AlarmName.Split(System.IO.Path.GetInvalidFileNameChars()));
                }
                else
                {
                    AlarmName = "Screenshot_" + DateTime.Now.ToString("MMddyyyyhhmmtt");
                }
                string url = await DependencyService.Get<IScreenshotService>().SaveScreenshot(AlarmName.Replace(" ", "").Trim(), forEmailAttachment);
                App.Instance.EmailAttachmentPath = url;
                if (!App.Instance.IsEmailAttachment)
                {
                    if (url != null)
                    {
                        ShowToastMessage(AppResources.txtCapturedScreenshotSuccessfully);
                    }
                    else
                    {
                        ShowToastMessage(AppResources.txtFailedToCaptureScreenshot);
                    }
                }
            }
            else if (status != PermissionStatus.Unknown)
            {
                App.Instance.DisplayAlert(AppResources.txtCannotContinue, AppResources.txtOk, AppResources.txtAllowStoragDenied);
            }
        }

        /// <summary>
        /// Shows the save-to-gallery prompt; CancelButton hides it again.
        /// </summary>
        private void SavetoPhotoGallery()
        {
            SavetoPhotoGalleryVisible = true;
        }

        private void CancelButton()
        {
            SavetoPhotoGalleryVisible = false;
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// The order of steps matters here. The ids must be read before
        /// PopulateControllerParameters and the fetch, which use them. The alarm's controller id
        /// takes precedence over a ControllerId navigation value.
        /// </summary>
        public async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // Hides the parameter UI until PopulateControllerParameters finds at least one
            // parameter.
            HasParameters = false;
            if (HasNavigationParameter("AlarmId"))
            {
                mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            }
            if (HasNavigationParameter("SelectedAlarm"))
            {
                mSelectedAlarm = (Alarm)GetNavigationParameter("SelectedAlarm");
            }
            // When ParameterId is missing or null, mParameterIdForData keeps its current value,
            // which is 0 for a new instance.
            if (HasNavigationParameter("ParameterId") && GetNavigationParameter("ParameterId") != null)
            {
                mParameterIdForData = (int)GetNavigationParameter("ParameterId");
            }
            if (mSelectedAlarm != null)
            {
                mSelectedControllerId = mSelectedAlarm.ControllerId;
                mSelectedConTechId = mSelectedAlarm.ConTechID;
                mAlarmGraphLegendName = mSelectedAlarm.AlarmName;
                mSelectedParameterId = mSelectedAlarm.ParameterID;
                mSelectedIsNexGen = mSelectedAlarm.IsControllerNextGen;
            }
            else if (HasNavigationParameter("ControllerId") && GetNavigationParameter("ControllerId") != null)
            {
                mSelectedControllerId = (int)GetNavigationParameter("ControllerId");
            }

            PopulateControllerParameters();
            // Execute is not awaited, so the code below runs while the fetch is still loading.
            PopulateGraphDetailsCommand.Execute();
            // In email-attachment mode it waits one second and tries a screenshot on each pass
            // while IsLoading is true. The number of captures therefore depends on how long the
            // fetch takes, and none is taken if loading has already finished. Afterwards it hands
            // the parameter id back to App and navigates back.
            if (App.Instance.IsEmailAttachment)
            {
                while(IsLoading)
                {
                    await Task.Delay(1000);
                    await SavetoPhotoGalleryButton(true);
                }
                App.ParameterIdForData = mParameterIdForData;
                await NavigateBackAsync();
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
    }
}
