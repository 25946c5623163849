/*
 * View model for the camera page. When the page is shown, it records the selected site's title and
 * takes the measurement id and unit from the navigation parameters. The camera side then calls
 * GetProcessedFiles with the capture results, which writes them into the app-wide
 * App.CameraCaptureResponse. It then replaces this page with RapidBioPage on the main thread,
 * passing the stored id and unit along, so OnNavigatedTo must have run first. Two commands toggle
 * the instructions overlay, and the two alert methods clear IsProcessing before navigating back.
 */
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using Xamarin.Forms;
namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class RBICameraPageViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Kept so OnNavigatedTo can report this screen's name on every visit.
        /// </summary>
        private IAppDiagnosticsService mAppDiagnostics;
        public DelegateCommand ShowCameraInstructionsCommand { get; }
        public DelegateCommand HideCameraInstructionsCommand { get; }
        private string mSelectedSiteTitle;
        private bool mShowHideInstructions;
        private string mSupportedCameraHardwareLevel;
        /// <summary>
        /// Reset to null on each navigation that has a selected site; nothing else in this class
        /// assigns it.
        /// </summary>
        public bool? IsImageAutoCaptured { get; set; }
        private bool mIsProcessing;
        public bool IsProcessing
        {
            get => mIsProcessing;
            set
            {
                if (mIsProcessing == value)
                    return;
                mIsProcessing = value;
                RaisePropertyChanged(nameof(IsProcessing));
            }
        }
        /// <summary>
        /// Unlike the other setters here, this one has no equality check, so assigning the same
        /// value still raises PropertyChanged.
        /// </summary>
        public string SupportedCameraHardwarelevel
        {
            get => mSupportedCameraHardwareLevel;
            set
            {
                mSupportedCameraHardwareLevel = value;
                RaisePropertyChanged(nameof(SupportedCameraHardwarelevel));
            }
        }
        public bool ShowHideInstructions
        {
            get => mShowHideInstructions;
            set
            {
                if (mShowHideInstructions == value)
                    return;
                mShowHideInstructions = value;
                RaisePropertyChanged(nameof(ShowHideInstructions));
            }
        }
        public string SelectedSiteTitle
        {
            get
            {
                return mSelectedSiteTitle;
            }
            set
            {
                if (mSelectedSiteTitle == value)
                    return;
                mSelectedSiteTitle = value;
                RaisePropertyChanged(nameof(SelectedSiteTitle));
            }
        }

        private string mImageNameFormat;

        /// <summary>
        /// Id and unit are filled from navigation parameters and passed on both to
        /// RenamedAndStoreImages and to RapidBioPage.
        /// </summary>
        private long mMeasurementInstanceId;
        private string mUnitOfMeasure;
        private ISyncActionRepository mSyncActionRepository;
        public bool ImageProcessing;
        public RBICameraPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService, ISyncActionRepository syncActionRepository) : base(navigationService, appDiagnosticsService, syncActionRepository)
        {
            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;
            Title = "MWCameraPage";
            ShowCameraInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = true;
            });

            HideCameraInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = false;
            });
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_CAMERA_SCREEN);
            // With no selected site, nothing is read, and the id and unit keep whatever values
            // they had before.
            if (App.Instance.SelectedSite != null)
            {
                IsImageAutoCaptured = null;
                SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                if (parameters!=null) {
                    if (parameters["MeasurementInstanceId"] != null)
                        mMeasurementInstanceId = long.Parse(parameters["MeasurementInstanceId"].ToString());
                    if (parameters["UnitOfMeasure"] != null)
                        mUnitOfMeasure = parameters["UnitOfMeasure"].ToString();
                }
            }
        }

        /// <summary>
        /// Clears the busy flag before the back navigation so the page is not left showing
        /// processing.
        /// </summary>
        public async void ShowCameraExceptionAlertAndNavigateBack()
        {
            IsProcessing = false;
            await NavigateBackAsync();
        }

        public async void ShowAlertAndNavigateBack()
        {
            IsProcessing = false;
            await NavigateBackAsync();
        }

        /// <summary>
        /// Copies one capture result into the shared response that RapidBioPage reads in its
        /// constructor and its processing step.
        /// </summary>
        public void GetProcessedFiles(string image1, string image2, string image3, string image4, bool imageCaptureStatus,
            int height, int width, int[] points, byte[] img4Bytes)
        {
            try
            {
                App.CameraCaptureResponse.Image1 = image1;
                App.CameraCaptureResponse.Image2 = image2;
                App.CameraCaptureResponse.Image3 = image3;
                App.CameraCaptureResponse.Image4 = image4;
                App.CameraCaptureResponse.ImageCaptureStatus = imageCaptureStatus;
                App.CameraCaptureResponse.ImageHeight = height;
                App.CameraCaptureResponse.ImageWidth = width;
                // Points and Image4Bytes are only overwritten when points are supplied; a null
                // points array leaves the shared response's earlier values in place.
                if (points != null)
                {
                    App.CameraCaptureResponse.Points = points;
                    App.CameraCaptureResponse.Image4Bytes = img4Bytes;
                }
                // Marked as not manually cropped because these values come from the camera's own
                // processing.
                App.CameraCaptureResponse.IsImageManuallyCropped = false;

                // Navigation is queued onto the UI thread, so the IsProcessing reset and the log
                // line below run without waiting for it.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (imageCaptureStatus == false)
                    {
                        // A failed capture stores its images with the strip-ID failure status
                        // before leaving this page.
                        await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.StripIDFailure, mMeasurementInstanceId, mUnitOfMeasure);
                        // TabId 0 makes RapidBioPage open its strip failure view, and TabId 2
                        // opens its image confirmation view.
                        await NavigateToAndPopPrevious("RapidBioPage", new NavigationParameters
                        {
                            { "TabId", 0 },
                            { "MeasurementInstanceId", mMeasurementInstanceId },
                            { "UnitOfMeasure", mUnitOfMeasure },
                            
                        });
                    }
                    else
                    {
                        await NavigateToAndPopPrevious("RapidBioPage", new NavigationParameters
                        {
                            { "TabId", 2 },
                            { "MeasurementInstanceId", mMeasurementInstanceId },
                            { "UnitOfMeasure", mUnitOfMeasure },
                            
                        });
                    }
                });
                IsProcessing = false;
                // Logs a timestamp for when navigation was handed off; the navigation itself may
                // still be pending.
                DependencyService.Get<IFileSystem>().Log("Navigation ended at " + DateTime.Now.ToString());
            }

            catch (Exception)
            {

            }
        }
    }
}
