/*
 * Drives a camera page: a captured photo stream is read into bytes and handed to an IImageCrop
 * service, and GetProcessedFiles writes crop results into the shared App.CameraCaptureResponse.
 * OnMediaCaptured then reads the capture status from that shared object, stores failure images
 * when the status is false, and navigates to RapidBioPage with the measurement id, unit and a tab
 * index. OnNavigatedTo should run before a capture so the measurement id and unit passed onward
 * are set. IsProcessing marks the busy period and is reset after a capture and before back
 * navigation.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Model;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Implementation;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Services.Interfaces;
using Emgu.CV;
using Emgu.CV.Structure;
using Plugin.CurrentActivity;
using Prism.Navigation;
using SkiaSharp;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using static Bratero.Industrial.Mobile.Edata.Edata.Helper;
using Bratero.Industrial.Mobile.Edata.Edata.Services;

using Exception = System.Exception;




namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class RBICameraPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Private Variables

        private EdataAppDiagnosticServices mAppDiagnostics;
        private string mSelectedSiteTitle;
        private bool mShowHideInstructions;
        private string mSupportedCameraHardwareLevel;
        private bool mIsProcessing;
        private string mImageNameFormat;
        /// <summary>
        /// Set from navigation parameters in OnNavigatedTo and passed on both to RapidBioPage and
        /// to RenamedAndStoreImages; it keeps its previous value when a navigation omits it.
        /// </summary>
        private long mMeasurementInstanceId;
        private string mUnitOfMeasure;
        private ISyncActionRepository mSyncActionRepository;

        #endregion

        #region Public Properties

        /// <summary>
        /// Assigned in the constructor, so each new view model replaces it and it refers to the
        /// most recently constructed one.
        /// </summary>
        public static RBICameraPageViewModel Instance;

        public CancellationToken Token { get; set; } = CancellationToken.None;

        public bool ImageProcessing;

        public Prism.Commands.DelegateCommand ShowCameraInstructionsCommand { get; }
        public Prism.Commands.DelegateCommand HideCameraInstructionsCommand { get; }

        public Microsoft.Maui.Controls.Command CloseCameraCommand { get; set; }

        public bool? IsImageAutoCaptured { get; set; }

        /// <summary>
        /// Notifies only on an actual change, so setting true twice raises one event.
        /// </summary>
        public bool IsProcessing
        {
            get => mIsProcessing;
            set
            {
                if (mIsProcessing == value) return;
                mIsProcessing = value;
                RaisePropertyChanged(nameof(IsProcessing));
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises PropertyChanged even when the value is
        /// unchanged.
        /// </summary>
        public string SupportedCameraHardwarelevel
        {
            get { return mSupportedCameraHardwareLevel; }
            set
            {
                mSupportedCameraHardwareLevel = value;
                RaisePropertyChanged(nameof(SupportedCameraHardwarelevel));
            }
        }

        /// <summary>
        /// Toggled by ShowCameraInstructionsCommand and HideCameraInstructionsCommand.
        /// </summary>
        public bool ShowHideInstructions { get => mShowHideInstructions; set { if (mShowHideInstructions == value) return; mShowHideInstructions = value; RaisePropertyChanged(nameof(ShowHideInstructions)); } }


        public string SelectedSiteTitle { get => mSelectedSiteTitle; set { if (mSelectedSiteTitle == value) return; mSelectedSiteTitle = value; RaisePropertyChanged(nameof(SelectedSiteTitle)); } }

        #endregion

        #region Constructor

        public RBICameraPageViewModel(INavigationService navigationService, EdataAppDiagnosticServices appDiagnosticsService, ISyncActionRepository syncActionRepository) : base(navigationService, appDiagnosticsService, syncActionRepository)
        {
            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;
            Title = "MWCameraPage";
            ShowCameraInstructionsCommand = new Prism.Commands.DelegateCommand(() =>
            {
                ShowHideInstructions = true;
            });

            HideCameraInstructionsCommand = new Prism.Commands.DelegateCommand(() =>
            {
                ShowHideInstructions = false;
            });

            Instance = this;
        }

        #endregion


        private async Task<byte[]> ConvertStreamToByteArrayAsync(Stream inputStream)
        {
            // The MemoryStream is disposed on return, but ToArray has already copied its contents
            // into a new array; the input stream is neither rewound nor disposed here.
            using (var memoryStream = new MemoryStream())
            {
                await inputStream.CopyToAsync(memoryStream);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Caller owns the returned bitmap and the source is left undisposed.
        /// </summary>
        private SKBitmap RotateImage(SKBitmap bitmap, float angle)
        {
            // Width and height are swapped, which fits quarter turns: a 400x300 bitmap rotated 90
            // degrees lands on a 300x400 canvas.
            SKBitmap rotatedBitmap = new SKBitmap(bitmap.Height, bitmap.Width);
            using (SKCanvas canvas = new SKCanvas(rotatedBitmap))
            {
                // Moves the origin to the new canvas centre, rotates there, then shifts back by
                // half the source size so the source is drawn centred; the halves use integer
                // division, so odd sizes lose half a pixel.
                canvas.Translate(rotatedBitmap.Width / 2, rotatedBitmap.Height / 2);
                canvas.RotateDegrees(angle);
                canvas.Translate(-bitmap.Width / 2, -bitmap.Height / 2);
                canvas.DrawBitmap(bitmap, 0, 0);
            }
            return rotatedBitmap;
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it or observe its exceptions; every failure
        /// is caught below and sent to diagnostics.
        /// </summary>
        public async void OnMediaCaptured(Stream stream)
        {
            IsProcessing = true;
            // Waits 100 ms after setting IsProcessing before starting the work.
            await Task.Delay(100);
            byte[] imageBytes = null;
            try
            {
                if (stream == null)
                {
                    // Thrown into the catch below, so a null stream is reported and the page stays
                    // put without navigating.
                    throw new ArgumentNullException("stream", "Media stream is null.");
                }

                imageBytes = await ConvertStreamToByteArrayAsync(stream);
                await DependencyService.Get<IImageCrop>().ProcessFrame(imageBytes);
                NavigationParameters navigationParameters = new NavigationParameters();
                navigationParameters.Add("MeasurementInstanceId", mMeasurementInstanceId);
                navigationParameters.Add("UnitOfMeasure", mUnitOfMeasure);
                // Reads the status that GetProcessedFiles stores in App.CameraCaptureResponse.
                if (!App.CameraCaptureResponse.ImageCaptureStatus)
                {
                    await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.StripIDFailure, mMeasurementInstanceId, mUnitOfMeasure);
                    // Failure sends the next page to tab 0 and success to tab 2.
                    navigationParameters.Add("TabId", 0);
                }
                else
                {
                    navigationParameters.Add("TabId", 2);
                }
                
                // Replaces the camera page in the navigation stack instead of pushing on top of
                // it.
                await NavigateToAndPopPrevious("RapidBioPage", navigationParameters);
            }
            catch (Exception ex)
            {
                DependencyService.Get<EdataAppDiagnosticServices>().ReportException(ex);
            }
            finally
            {
                // Runs on success and on failure, so the busy state always clears.
                IsProcessing = false;
            }
        }


       
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_CAMERA_SCREEN, 1);
            // With no selected site, the screen is still reported but the auto-capture flag and
            // stored parameters are left untouched.
            if (App.Instance.SelectedSite != null)
            {
                IsImageAutoCaptured = null;
                SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;

                if (parameters?["MeasurementInstanceId"] != null)
                {
                    // long.Parse throws if the parameter's text is not a whole number, for example
                    // "12a".
                    mMeasurementInstanceId = long.Parse(parameters?["MeasurementInstanceId"].ToString());
                }
                if (parameters?["UnitOfMeasure"] != null)
                {
                    mUnitOfMeasure = parameters?["UnitOfMeasure"].ToString();
                }
            }
        }

        public async void ShowCameraExceptionAlertAndNavigateBack()
        {
            // Clears the busy state before navigating back.
            IsProcessing = false;
            await NavigateBackAsync();
        }

        public async void ShowAlertAndNavigateBack()
        {
            IsProcessing = false;
            await NavigateBackAsync();
        }

        /// <summary>
        /// Gets the processed files.
        /// </summary>
        /// <param name="image1">The image1.</param>
        /// <param name="image2">The image2.</param>
        /// <param name="image3">The image3.</param>
        /// <param name="image4">The image4.</param>
        /// <param name="imageCaptureStatus">if set to <c>true</c> [image capture status].</param>
        /// <param name="height">Height of the image.</param>
        /// <param name="width">Width of the image.</param>
        /// <param name="points">The points.</param>
        /// <param name="img4Bytes">The img4 bytes.</param>
        public void GetProcessedFiles(string image1, string image2, string image3, string image4, bool imageCaptureStatus, int height, int width, int[] points, byte[] img4Bytes)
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
                if (points != null)
                { 
                    // Points and Image4Bytes are replaced only when points is not null; otherwise
                    // the values from an earlier capture remain in the shared response.
                    App.CameraCaptureResponse.Points = points;
                    App.CameraCaptureResponse.Image4Bytes = img4Bytes;
                }
                // Each new result is marked as automatically cropped.
                App.CameraCaptureResponse.IsImageManuallyCropped = false;

                if (!imageCaptureStatus)
                {
                    // The image storage is queued on the main thread and not awaited, so this
                    // method returns before RenamedAndStoreImages finishes.
                    Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread
                      (async () =>
                      {
                          await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.StripIDFailure, mMeasurementInstanceId, mUnitOfMeasure);
                      });
                }

            }
            catch (Exception) 
            {
            }
        }

       

    }
}
