/*
 * Drives the screen shown after a test-strip photo is taken. It switches between four panels
 * (strip failure, calculation failure, image confirmation and manual crop), lets the user crop the
 * photo by hand, runs the bacteria calculation on the chosen image, then stores the images as
 * success or failure and navigates away. State passes through the static
 * App.CameraCaptureResponse. The constructor and OnNavigatedTo read it, and SaveCroppedImageAsync,
 * ShowManualCrop and ProcessResults rewrite it. OnNavigatedTo has to run before any command,
 * because it sets the measurement id and unit that every RenamedAndStoreImages call and the camera
 * navigation pass on.
 */
using AppCoreLibrary.Model;
using CommunityToolkit.Maui.Storage;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Model;
using Bratero.Industrial.Mobile.Edata.Edata.Planers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Prism.Commands;
using Prism.Navigation;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    /// <summary>
    /// Implements INavigationAware so that Prism calls OnNavigatedTo with the parameters that pick
    /// the first panel and identify the measurement.
    /// </summary>
    public class RapidBioPageViewModel : ViewModelBase, INavigationAware
    {
        private String mSelectedSiteTitle;
        private bool mShowHideInstructions;
        private EdataAppDiagnosticServices mAppDiagnostics;
        private ImageSource mCroppedImage;
        private ImageSource mStripImage;
        private string mStripIDFailureImage;
        private string mFinalImage4ToProcess;
        private string mImageToCrop;
        string newImage4 = string.Empty;
        private string mCalculationErrorMessage;
        private bool mShowHideManualCropInstructions;
        /// <summary>
        /// Bytes read back from the last saved manual crop. When this is non-null, ProcessResults
        /// derives the strip points from these bytes instead of using the points already on
        /// CameraCaptureResponse.
        /// </summary>
        private byte[] manuallyCroppedImageBytes;
        /// <summary>
        /// Set only in OnNavigatedTo. It stays 0 if that method skipped its parameters, and that 0
        /// is then passed to storage and to the camera page.
        /// </summary>
        private long mMeasurementInstanceId;
        private string mUnitOfMeasure;
        public double mStripIDFailureImageHeight;
        private ISyncActionRepository mSyncActionRepository;
        /// <summary>
        /// Suffix for each saved crop copy, so repeated saves get distinct names:
        /// "Copy&lt;name&gt;_0.jpg", then "Copy&lt;name&gt;_1.jpg", and so on.
        /// </summary>
        private int manualCropImageCount;
        /// <summary>
        /// One calculator shared by every instance of this view model. It is created on first use
        /// by the BacteriaCalculation getter.
        /// </summary>
        private static TotalAerobicBacteria mBacteriaCalculation;
        private bool mIsVisibleStripFailureView;
        private bool mIsVisibleCalculationFailureView;
        private bool mIsVisibleImageConfirmationView;
        private bool mIsVisibleManualCropView;
        public RapidBioPageViewModel(INavigationService navigationService,
            EdataAppDiagnosticServices appDiagnosticsService, ISyncActionRepository syncActionRepository) : base(navigationService, appDiagnosticsService, syncActionRepository)
        {
            Title = "MWRapidBioPage";
            mAppDiagnostics = appDiagnosticsService;
            this.mSyncActionRepository = syncActionRepository;
            this.StripFailureCommand = new DelegateCommand(() =>
            {
                ShowStripFailurePage();
            });
            this.ShowCameraPageCommand = new DelegateCommand(ShowCameraPage);
            this.ShowManualCropCommand = new DelegateCommand(ShowManualCrop);
            this.ShowInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = true;
            });
            this.HideInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = false;
            });
            // "Next" leaves the manual-crop instructions only when a photo for manual cropping
            // exists. Any other option, or a missing photo, only reports the screen metric.
            this.ShowHideManualCropInstructionsCommand = new DelegateCommand<string>(option =>
            {
                mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_MANUAL_CROP_INSTRUCTIONS_SCREEN, 1);
                if (option == "Next" && !string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                {
                    StripImage = App.CameraCaptureResponse.ImageForManualCrop;
                    ShowHideManualCropInstructions = false;
                    // The cropper edits a copy named after the capture's unique name, so the photo
                    // kept for manual cropping is left untouched.
                    ImageToCrop = DependencyService.Get<IFileStore>().CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME,
                                                                                                                    App.CameraCaptureResponse.ImageForManualCrop,
                                                                                                                    App.CameraCaptureResponse.UniqueImageName + ".jpg");
                }
            });
            this.ProceedCommand = new DelegateCommand(Proceed);
            // A capture with Image2 set starts with that image on the strip-failure panel, at a
            // fixed height of 100, and uses it as the image to process.
            if (!String.IsNullOrEmpty(App.CameraCaptureResponse.Image2))
            {
                StripIDFailureImage = App.CameraCaptureResponse.Image2;
                StripIDFailureImageHeight = 100;
                FinalImage4ToProcess = App.CameraCaptureResponse.Image2;
            }
            // When both are present, Image4 replaces Image2 as the image to process. The
            // strip-failure picture still shows Image2.
            if (!String.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                FinalImage4ToProcess = App.CameraCaptureResponse.Image4;

            this.SaveCommand = new DelegateCommand<IImageContext>(this.SaveCroppedImageAsync);
            this.DiscardCommand = new DelegateCommand<IImageContext>(this.DiscardCroppedImageAsync);
            this.BackCommand = new DelegateCommand(this.BackToSamplesEntryScreen);
        }
        public string SelectedSiteTitle
        {
            get { return mSelectedSiteTitle; }
            set
            {
                if (mSelectedSiteTitle == value)
                {
                    return;
                }
                mSelectedSiteTitle = value;
                RaisePropertyChanged("SelectedSiteTitle");
            }
        }
        public bool ShowHideInstructions
        {
            get { return this.mShowHideInstructions; }
            set
            {
                if (this.mShowHideInstructions == value)
                {
                    return;
                }

                this.mShowHideInstructions = value;
                this.RaisePropertyChanged("ShowHideInstructions");
            }
        }
        public DelegateCommand StripFailureCommand { get; }
        public DelegateCommand ShowCameraPageCommand { get; }
        public DelegateCommand ShowManualCropCommand { get; }
        public DelegateCommand ShowInstructionsCommand { get; }
        public DelegateCommand HideInstructionsCommand { get; }
        public DelegateCommand<IImageContext> SaveCommand { get; }
        public DelegateCommand<IImageContext> DiscardCommand { get; }
        public DelegateCommand ProceedCommand { get; }
        public DelegateCommand<string> ShowHideManualCropInstructionsCommand { get; }
        public DelegateCommand BackCommand { get; }
        public ImageSource CroppedImage
        {
            get => this.mCroppedImage;
            set
            {
                this.mCroppedImage = value;
                this.RaisePropertyChanged(nameof(this.CroppedImage));
            }
        }
        public ImageSource StripImage
        {
            get => this.mStripImage;
            set
            {
                this.mStripImage = value;
                this.RaisePropertyChanged(nameof(this.StripImage));
            }
        }
        public string StripIDFailureImage
        {
            get => this.mStripIDFailureImage;
            set
            {
                this.mStripIDFailureImage = value;
                this.RaisePropertyChanged(nameof(this.StripIDFailureImage));
                // On iOS the value is raised as null and then restored. A binding therefore sees
                // two real changes, which makes it reload the picture even when the same path is
                // assigned again.
                if (Device.RuntimePlatform == "iOS")
                {
                    var currentStripFailureImage = this.mStripIDFailureImage;
                    this.mStripIDFailureImage = null;
                    this.RaisePropertyChanged(nameof(this.StripIDFailureImage));
                    this.mStripIDFailureImage = currentStripFailureImage;
                    this.RaisePropertyChanged(nameof(this.StripIDFailureImage));
                }

            }
        }

        public double StripIDFailureImageHeight
        {
            get => this.mStripIDFailureImageHeight;
            set
            {
                this.mStripIDFailureImageHeight = value;
                this.RaisePropertyChanged(nameof(this.StripIDFailureImageHeight));
            }
        }
        public String FinalImage4ToProcess
        {
            get => this.mFinalImage4ToProcess;
            set
            {
                this.mFinalImage4ToProcess = value;
                this.RaisePropertyChanged(nameof(this.FinalImage4ToProcess));
            }
        }

        public string ImageToCrop
        {
            get => this.mImageToCrop;
            set
            {
                this.mImageToCrop = value;
                this.RaisePropertyChanged(nameof(this.ImageToCrop));
            }
        }
        /// <summary>
        /// Writes the edited crop over ImageToCrop, then makes a numbered copy and uses that copy
        /// from then on. The file is read back to confirm it has content. Only a non-empty read
        /// switches to the confirmation panel and marks the capture as manually cropped.
        /// </summary>
        private async void SaveCroppedImageAsync(IImageContext imageContext)
        {
            if (File.Exists(ImageToCrop))
            {
                File.Delete(ImageToCrop);
            }

            // The stream is disposed before the copy is made, so CreateCopy sees the fully written
            // JPEG.
            using (var stream = File.Create(ImageToCrop))
            {
                // The last argument, 1, is the save quality passed to the image context.
                await imageContext.SaveAsync(stream, Microsoft.Maui.Graphics.ImageFormat.Jpeg, 1);
            }
            var currentImage = ImageToCrop;
            // After this line, ImageToCrop points at the new copy. currentImage keeps the path
            // that was just written, so that file can be removed at the end.
            ImageToCrop = DependencyService.Get<IFileStore>().CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, ImageToCrop, "Copy" + App.CameraCaptureResponse.UniqueImageName + "_" + manualCropImageCount.ToString() + ".jpg");
            manualCropImageCount++;
            FinalImage4ToProcess = ImageToCrop;

            string filename = Path.GetFileName(ImageToCrop);
            // Reads the copy back by file name from the images folder, which is where CreateCopy
            // placed it.
            byte[] croppedImageBytes = DependencyService.Get<IFileStore>().ReadFile(App.MAGICWAND_IMAGES_FOLDER_NAME, filename);

            // A null or empty read leaves the visible panel unchanged. It clears the
            // manually-cropped flag and deletes the unusable copy.
            if (croppedImageBytes != null && croppedImageBytes.Count() > 0)
            {
                this.ManuallyCroppedImageBytes = croppedImageBytes;
                App.CameraCaptureResponse.Image4 = ImageToCrop;
                App.CameraCaptureResponse.IsImageManuallyCropped = true;
                SetSelectedView(2);
            }
            else
            {
                App.CameraCaptureResponse.IsImageManuallyCropped = false;
                if (!string.IsNullOrEmpty(ImageToCrop))
                {
                    DependencyService.Get<IFileStore>().DeleteFile(ImageToCrop);
                }
            }

            // Runs on both branches, so only the numbered copy survives a save.
            if (File.Exists(currentImage))
                File.Delete(currentImage);
        }
        /// <summary>
        /// Discards only while a crop file exists. Otherwise the command does nothing.
        /// </summary>
        private void DiscardCroppedImageAsync(IImageContext imageContext)
        {
            if (File.Exists(ImageToCrop))
            {
                imageContext.DiscardCroppedImage();
            }
        }
        public string CalculationErrorMessage
        {
            get => this.mCalculationErrorMessage;
            set
            {
                this.mCalculationErrorMessage = value;
                this.RaisePropertyChanged(nameof(this.CalculationErrorMessage));
            }
        }
        public bool ShowHideManualCropInstructions
        {
            get { return this.mShowHideManualCropInstructions; }
            set
            {
                mShowHideManualCropInstructions = value;
                this.RaisePropertyChanged("ShowHideManualCropInstructions");
            }
        }
        public byte[] ManuallyCroppedImageBytes
        {
            get => this.manuallyCroppedImageBytes;
            set
            {
                this.manuallyCroppedImageBytes = value;
                this.RaisePropertyChanged(nameof(this.ManuallyCroppedImageBytes));
            }
        }

        /// <summary>
        /// Lazily creates the shared calculator. Its ErrorCode, ErrorStatus and result are read
        /// right after Calculate, so they reflect the most recent run.
        /// </summary>
        public static TotalAerobicBacteria BacteriaCalculation
        {
            get
            {
                if (mBacteriaCalculation == null)
                {
                    mBacteriaCalculation = new TotalAerobicBacteria();
                }

                return mBacteriaCalculation;
            }
        }
        public bool IsVisibleStripFailureView
        {
            get { return mIsVisibleStripFailureView; }
            set
            {
                if (mIsVisibleStripFailureView == value)
                {
                    return;
                }
                mIsVisibleStripFailureView = value;
                RaisePropertyChanged("IsVisibleStripFailureView");
            }
        }

        public bool IsVisibleCalculationFailureView
        {
            get { return mIsVisibleCalculationFailureView; }
            set
            {
                if (mIsVisibleCalculationFailureView == value)
                {
                    return;
                }
                mIsVisibleCalculationFailureView = value;
                RaisePropertyChanged("IsVisibleCalculationFailureView");
            }
        }

        public bool IsVisibleImageConfirmationView
        {
            get { return mIsVisibleImageConfirmationView; }
            set
            {
                if (mIsVisibleImageConfirmationView == value)
                {
                    return;
                }
                mIsVisibleImageConfirmationView = value;
                RaisePropertyChanged("IsVisibleImageConfirmationView");
            }
        }

        public bool IsVisibleManualCropView
        {
            get { return mIsVisibleManualCropView; }
            set
            {
                if (mIsVisibleManualCropView == value)
                {
                    return;
                }
                mIsVisibleManualCropView = value;
                RaisePropertyChanged("IsVisibleManualCropView");
            }
        }
        /// <summary>
        /// Index 0 of SetSelectedView is the strip-failure panel.
        /// </summary>
        private void ShowStripFailurePage()
        {
            SetSelectedView(0);
        }

        /// <summary>
        /// A retake records the current images as a user-retake failure, remembers the display
        /// orientation, and deletes the working files. It then opens the camera page with the same
        /// measurement id and unit, replacing this page.
        /// </summary>
        private async void ShowCameraPage()
        {
            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_CAMERA_RETAKE, 1);
            await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.UserRetake, mMeasurementInstanceId, mUnitOfMeasure);
            // Saved on App.Instance so the next page can read the orientation this page was shown
            // in.
            App.Instance.PreviousPageOrientation = DeviceDisplay.Current.MainDisplayInfo.Orientation;

            DependencyService.Get<IFileStore>().DeleteFile(ImageToCrop);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                DependencyService.Get<IFileStore>().DeleteFile(App.CameraCaptureResponse.Image4);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                DependencyService.Get<IFileStore>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);

            // Navigation is queued on the main thread. The method has already awaited and deleted
            // files by the time it is reached.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var naviPage = "RBICameraPage";
                var naviParams = new NavigationParameters();
                naviParams.Add("MeasurementInstanceId", mMeasurementInstanceId);
                naviParams.Add("UnitOfMeasure", mUnitOfMeasure);
                await NavigateToAndPopPrevious(naviPage, naviParams);
            });
        }

        /// <summary>
        /// Resets all crop-derived data before opening the crop panel. Points is null at this
        /// point, so ProcessResults fails unless a later saved crop yields points from its bytes.
        /// </summary>
        private void ShowManualCrop()
        {
            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_IMAGE_MANUAL_CROP, 1);
            ShowHideManualCropInstructions = true;

            // Deletes newImage4 only when it holds a path. If it is empty, nothing is deleted.
            if (!string.IsNullOrEmpty(newImage4))
                DependencyService.Get<IFileStore>().DeleteFile(newImage4);

            App.CameraCaptureResponse.IsImageManuallyCropped = false;
            App.CameraCaptureResponse.Points = null;
            App.CameraCaptureResponse.Image4Bytes = null;
            App.CameraCaptureResponse.ImageHeight = 0;
            App.CameraCaptureResponse.ImageWidth = 0;
            SetSelectedView(3);
        }

        /// <summary>
        /// Runs the calculation and stores the images with a status that pairs the outcome with the
        /// crop type (manual or auto). On success it leaves the page. On failure it shows the
        /// calculation-failure panel and stays.
        /// </summary>
        private async void Proceed()
        {
            IsLoading = true;
            // Waits 200 ms after IsLoading is set before the calculation starts.
            await Task.Delay(200);
            var isCalculationSucsses = await ProcessResults();
            if (isCalculationSucsses)
            {
                mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_RBI_CALCULATION_SUCCESS, 1);
                if (App.CameraCaptureResponse.IsImageManuallyCropped)
                    await RenamedAndStoreImages(App.ImageStatus.Success, App.ImageFailureStatus.ManualCrop, mMeasurementInstanceId, mUnitOfMeasure);
                else
                    await RenamedAndStoreImages(App.ImageStatus.Success, App.ImageFailureStatus.AutoCrop, mMeasurementInstanceId, mUnitOfMeasure);

                // The manual-crop source photo is deleted only on success. After a failure it
                // stays, so the user can crop again.
                if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                    DependencyService.Get<IFileStore>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);

                IsLoading = false;
                // IsLoading is cleared, then navigation back follows 500 ms later.
                await Task.Delay(500);
                await NavigateBackAsync();
            }
            else
            {
                mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_RBI_CALCULATION_FAILED, 1);
                if (App.CameraCaptureResponse.IsImageManuallyCropped)
                    await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ManualCropProcessingFailure, mMeasurementInstanceId, mUnitOfMeasure);
                else
                    await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ProcessingFailure, mMeasurementInstanceId, mUnitOfMeasure);

                IsLoading = false;
                SetSelectedView(1);
            }
        }

        /// <summary>
        /// Returns true only when the calculator reports Success. On success it also records the
        /// AAB ratio and the reading on the capture and renames Image4 to carry the reading. Every
        /// other path returns false. A bright image and a failed calculation also set
        /// CalculationErrorMessage for the failure panel.
        /// </summary>
        private async Task<bool> ProcessResults()
        {
            if (this.ManuallyCroppedImageBytes != null)
            {
                // Points replace the existing ones only when the conversion returns a non-empty
                // array. Otherwise whatever Points already held is used.
                int[] points = DependencyService.Get<IGetPoints>().ConvertByteArrayToPoints(this.ManuallyCroppedImageBytes);
                if (points != null && points.Count() > 0)
                {
                    App.CameraCaptureResponse.Points = points;
                    App.CameraCaptureResponse.Image4Bytes = this.ManuallyCroppedImageBytes;
                }
            }

            // Both points and an Image4 path are needed. Without them nothing is calculated, no
            // error message is set, and false is returned.
            if (App.CameraCaptureResponse.Points != null && !string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
            {
                // The brightness check looks at Image4Bytes, not at the file. For an auto crop,
                // those bytes come from the capture as it arrived.
                var isImageTooBright = DependencyService.Get<IImageRejectionCriteria>().IsImageTooBright(App.CameraCaptureResponse.Image4Bytes);

                if (isImageTooBright)
                {
                    this.SetCalculationErrorMessage(BacteriaCalculation.GetErrorMessage(CalculationErrorValue.ImageBrightness));
                    return false;
                }

                DependencyService.Get<IFileStore>().Log("Bacteria calculation started at " + DateTime.Now.ToString());
                // Calculate runs on a worker thread so the UI thread stays free. The calculator's
                // result is read only after the await, once the run has finished.
                await Task.Run(() =>
                {
                    BacteriaCalculation.Calculate(App.CameraCaptureResponse.Points, App.CameraCaptureResponse.ImageWidth, App.CameraCaptureResponse.ImageHeight);
                });

                // The message is set after every calculation, including successful ones. It holds
                // the numeric error code and the user text, separated by "; ".
                this.SetCalculationErrorMessage($"{(int)BacteriaCalculation.ErrorCode}; {BacteriaCalculation.UserErrorMessage}");

                // The count is nullable. A null result interpolates as empty text, which would
                // give a name such as "img4_.jpg".
                double? result = BacteriaCalculation.TotalAerobicBacteriaCount;
                DependencyService.Get<IFileStore>().Log($"Bacteria calculation ended at {DateTime.Now.ToString()}. CFU={result} ; ErrorStatus: {BacteriaCalculation.ErrorStatus}");

                if (BacteriaCalculation.ErrorStatus == CalculationErrorStatus.Success)
                {
                    App.CameraCaptureResponse.AABRatio = BacteriaCalculation.AAB;
                    App.CameraCaptureResponse.ImageReadingValue = result;

                    var currentFilePath = App.CameraCaptureResponse.Image4;
                    // The reading is put into the file name. For ".../img4.jpg" and a result of
                    // 120, the target is ".../img4_120.jpg". Only the file's extension is dropped.
                    string targetPath = $"{currentFilePath.Substring(0, currentFilePath.Length - Path.GetExtension(currentFilePath).Length)}_{result}.jpg";

                    // Image4 is updated to the new path after the move, so the
                    // RenamedAndStoreImages call that follows in Proceed works on the renamed
                    // file.
                    DependencyService.Get<IFileStore>().MoveFile(currentFilePath, targetPath);
                    App.CameraCaptureResponse.Image4 = targetPath;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts the given text into the localized failure-screen template through string.Format, at
        /// the template's first placeholder.
        /// </summary>
        public void SetCalculationErrorMessage(string calculationErrorMessage)
        {
            CalculationErrorMessage = string.Format(AppResources.txtCalculationFailureScreen_Message1, calculationErrorMessage);
        }

        /// <summary>
        /// Clears all four flags before setting one, so at most one panel is visible at a time.
        /// Indexes: 0 strip failure, 1 calculation failure, 2 confirmation, 3 manual crop. Any
        /// other index hides every panel and reports no screen.
        /// </summary>
        private void SetSelectedView(int index)
        {
            IsVisibleStripFailureView = false;
            IsVisibleCalculationFailureView = false;
            IsVisibleImageConfirmationView = false;
            IsVisibleManualCropView = false;

            switch (index)
            {
                case 0:
                    mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_STRIP_FAILURE_SCREEN, 1);
                    IsVisibleStripFailureView = true;
                    break;
                case 1:
                    mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_PROCESSING_FAILURE_SCREEN, 1);
                    IsVisibleCalculationFailureView = true;
                    break;
                case 2:
                    mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_PHOTO_PROCESS_SCREEN, 1);
                    IsVisibleImageConfirmationView = true;
                    break;
                case 3:
                    mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_IMAGECROP_SCREEN, 1);
                    IsVisibleManualCropView = true;
                    break;
            }
        }

        /// <summary>
        /// Leaving through Back always records the images as a failure, labelled by crop type. It
        /// then deletes the crop copy, Image4 and the manual-crop photo before returning to the
        /// previous page.
        /// </summary>
        private async void BackToSamplesEntryScreen()
        {
            if (App.CameraCaptureResponse.IsImageManuallyCropped)
                await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ManualCrop, mMeasurementInstanceId, mUnitOfMeasure);
            else
                await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.AutoCrop, mMeasurementInstanceId, mUnitOfMeasure);

            DependencyService.Get<IFileStore>().DeleteFile(ImageToCrop);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                DependencyService.Get<IFileStore>().DeleteFile(App.CameraCaptureResponse.Image4);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                DependencyService.Get<IFileStore>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);

            await NavigateBackAsync();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Does nothing unless a site is selected and parameters were passed. It reads the
        /// measurement id, unit and tab, and copies the id and unit onto the shared capture
        /// response.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (App.Instance.SelectedSite != null && parameters != null && parameters.Count > 0)
            {
                SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;

                // The id is parsed from its string form, so a value that is not a whole number
                // throws here.
                mMeasurementInstanceId = long.Parse(Convert.ToString(parameters["MeasurementInstanceId"]));
                mUnitOfMeasure = Convert.ToString(parameters["UnitOfMeasure"]);
                App.CameraCaptureResponse.MeasurementInstanceId = mMeasurementInstanceId;
                App.CameraCaptureResponse.UnitOfMeasure = mUnitOfMeasure;

                // TabId 0 opens the strip-failure panel, loading Image2 again if it is present.
                // Any other value opens the confirmation panel.
                var tabid = int.Parse(parameters["TabId"].ToString());
                if (tabid == 0)
                {
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image2))
                    {
                        StripIDFailureImage = App.CameraCaptureResponse.Image2;
                        StripIDFailureImageHeight = 100;
                        FinalImage4ToProcess = App.CameraCaptureResponse.Image2;
                    }
                    SetSelectedView(0);
                }
                else
                {
                    SetSelectedView(2);
                }
            }
        }
    }
}
