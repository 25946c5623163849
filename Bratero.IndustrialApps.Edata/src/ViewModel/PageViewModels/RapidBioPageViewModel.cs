/*
 * View model for a results page with four mutually exclusive views: strip failure, calculation
 * failure, image confirmation and manual crop. SetSelectedView switches between them. It reads
 * capture results from the shared App.CameraCaptureResponse, which the camera page fills, and
 * picks its first view from the TabId navigation parameter. From there the user can retake the
 * photo, crop it by hand in the image editor, go back, or proceed. Proceeding runs ProcessResults.
 * That step takes points either from the automatic capture or from the saved crop, rejects images
 * that are too bright, and runs the bacteria count off the UI thread. On success it renames the
 * image to include the count. Each way out of the page stores the images with a status through
 * RenamedAndStoreImages, and most of them also delete the working image files.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.IO;
using Xamarin.Forms;
using System.Linq;
using System.Threading.Tasks;
using Telerik.XamarinForms.ImageEditor;


namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class RapidBioPageViewModel : ViewModelBase, INavigationAware
    {
        private string mSelectedSiteTitle;
        private bool mShowHideInstructions;
        private IAppDiagnosticsService mAppDiagnostics;
        private ImageSource mCroppedImage;
        private ImageSource mStripImage;
        private string mStripIDFailureImage;
        private string mFinalImage4ToProcess;
        private string mImageToCrop;
        private string mCalculationErrorMessage;
        private bool mShowHideManualCropInstructions;
        /// <summary>
        /// Set by a successful manual crop save. When non-null, ProcessResults derives points from
        /// these bytes instead of using the camera's points.
        /// </summary>
        byte[] manuallyCroppedImageBytes;

        /// <summary>
        /// Filled in OnNavigatedTo. Used as the status context for stored images and sent back to
        /// the camera page on retake.
        /// </summary>
        private long mMeasurementInstanceId;
        private string mUnitOfMeasure;
        private ISyncActionRepository mSyncActionRepository;
        /// <summary>
        /// Static, so every instance of this view model shares one calculator. Its ErrorCode,
        /// ErrorStatus and count describe the most recent Calculate call.
        /// </summary>
        static TotalAerobicBacteria mBacteriaCalculation;
        private bool mIsVisibleStripFailureView;
        private bool mIsVisibleCalculationFailureView;
        private bool mIsVisibleImageConfirmationView;
        private bool mIsVisibleManualCropView;

        public string SelectedSiteTitle
        {
            get { return mSelectedSiteTitle; }
            set
            {
                if (mSelectedSiteTitle == value)
                    return;
                mSelectedSiteTitle = value;
                RaisePropertyChanged(nameof(SelectedSiteTitle));
            }
        }

        public bool ShowHideInstructions
        {
            get { return mShowHideInstructions; }
            set
            {
                if (mShowHideInstructions == value)
                    return;
                mShowHideInstructions = value;
                RaisePropertyChanged(nameof(ShowHideInstructions));
            }
        }

        public ImageSource CroppedImage
        {
            get => mCroppedImage;
            set
            {
                mCroppedImage = value;
                RaisePropertyChanged("CroppedImage");
            }
        }

        public ImageSource StripImage
        {
            get => mStripImage;
            set
            {
                mStripImage = value;
                RaisePropertyChanged("StripImage");
            }
        }

        public string StripIDFailureImage
        {
            get => mStripIDFailureImage;
            set
            {
                mStripIDFailureImage = value;
                RaisePropertyChanged("StripIDFailureImage");
            }
        }

        public string FinalImage4ToProcess
        {
            get => mFinalImage4ToProcess;
            set
            {
                mFinalImage4ToProcess = value;
                RaisePropertyChanged("FinalImage4ToProcess");
            }
        }
        public string ImageToCrop
        {
            get => mImageToCrop;
            set
            {
                mImageToCrop = value;
                RaisePropertyChanged("ImageToCrop");
            }
        }

        public string CalculationErrorMessage
        {
            get => mCalculationErrorMessage;
            set
            {
                mCalculationErrorMessage = value;
                RaisePropertyChanged("CalculationErrorMessage");
            }
        }


        /// <summary>
        /// No equality check, so setting the same value still raises PropertyChanged.
        /// </summary>
        public bool ShowHideManualCropInstructions
        {
            get { return mShowHideManualCropInstructions; }
            set
            {

                mShowHideManualCropInstructions = value;
                RaisePropertyChanged(nameof(ShowHideManualCropInstructions));
            }
        }

        public byte[] ManuallyCroppedImageBytes
        {
            get { return manuallyCroppedImageBytes; }
            set { manuallyCroppedImageBytes = value; RaisePropertyChanged("ManuallyCroppedImageBytes"); }
        }

        /// <summary>
        /// Created on first access and reused afterwards. ProcessResults reads its results right
        /// after calling Calculate.
        /// </summary>
        public static TotalAerobicBacteria BacteriaCalculation
        {
            get
            {
                if (mBacteriaCalculation is null)
                {
                    mBacteriaCalculation = new TotalAerobicBacteria();
                }
                return mBacteriaCalculation;
            }
        }

        /// <summary>
        /// This flag and the three below are set together by SetSelectedView, which leaves exactly
        /// one of them true for indexes 0 to 3.
        /// </summary>
        public bool IsVisibleStripFailureView
        {
            get => mIsVisibleStripFailureView;
            set
            {
                if (mIsVisibleStripFailureView == value)
                    return;
                mIsVisibleStripFailureView = value;
                RaisePropertyChanged("IsVisibleStripFailureView");
            }
        }

        public bool IsVisibleCalculationFailureView
        {
            get => mIsVisibleCalculationFailureView;
            set
            {
                if (mIsVisibleCalculationFailureView == value)
                    return;
                mIsVisibleCalculationFailureView = value;
                RaisePropertyChanged("IsVisibleCalculationFailureView");
            }
        }

        public bool IsVisibleImageConfirmationView
        {
            get => mIsVisibleImageConfirmationView;
            set
            {
                if (mIsVisibleImageConfirmationView == value)
                    return;
                mIsVisibleImageConfirmationView = value;
                RaisePropertyChanged("IsVisibleImageConfirmationView");
            }
        }

        public bool IsVisibleManualCropView
        {
            get => mIsVisibleManualCropView;
            set
            {
                if (mIsVisibleManualCropView == value)
                    return;
                mIsVisibleManualCropView = value;
                RaisePropertyChanged("IsVisibleManualCropView");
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
        /// <summary>
        /// ShowManualCrop deletes the file at this path only when the string is non-empty.
        /// </summary>
        string newImage4 = string.Empty;

        public RapidBioPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService, ISyncActionRepository syncActionRepository) : base(navigationService, appDiagnosticsService, syncActionRepository)
        {
            Title = "MWRapidBioPage";

            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;
            StripFailureCommand = new DelegateCommand(() =>
            {
                ShowStripFailurePage();
            });

            ShowCameraPageCommand = new DelegateCommand(ShowCameraPage);

            ShowManualCropCommand = new DelegateCommand(ShowManualCrop);

            ShowInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = true;
            });

            HideInstructionsCommand = new DelegateCommand(() =>
            {
                ShowHideInstructions = false;
            });

            // Reports the instructions screen for any option, but only "Next" acts on it. If there
            // is a source image, it is shown, the instructions are hidden, and a copy named
            // UniqueImageName plus ".jpg" is made in the images folder. The copy's path becomes
            // ImageToCrop, the file that SaveCroppedImageAsync later overwrites.
            ShowHideManualCropInstructionsCommand = new DelegateCommand<string>((option) =>
            {
                mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_MANUAL_CROP_INSTRUCTIONS_SCREEN);
                if (option == "Next")
                {
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                    {
                        StripImage = App.CameraCaptureResponse.ImageForManualCrop;
                        ShowHideManualCropInstructions = false;
                        ImageToCrop = DependencyService.Get<IFileSystem>().CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, App.CameraCaptureResponse.ImageForManualCrop, App.CameraCaptureResponse.UniqueImageName + ".jpg");
                    }
                }
            });

            ProceedCommand = new DelegateCommand(Proceed);

            // Runs once, when the instance is built, not on each navigation. Image2 seeds both the
            // strip image and the image to process, and a non-empty Image4 overrides the latter.
            // For example, with Image2 "a" and Image4 "b", StripIDFailureImage is "a" and
            // FinalImage4ToProcess is "b".
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image2))
            {
                StripIDFailureImage = App.CameraCaptureResponse.Image2;
                FinalImage4ToProcess = App.CameraCaptureResponse.Image2;
            }

            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
            {
                FinalImage4ToProcess = App.CameraCaptureResponse.Image4;
            }

            SaveCommand = new DelegateCommand<IImageContext>(SaveCroppedImageAsync);
            DiscardCommand = new DelegateCommand<IImageContext>(DiscardCroppedImageAsync);
            BackCommand = new DelegateCommand(BackToSamplesEntryScreen);
        }

        /// <summary>
        /// Writes the edited image over the crop copy, then reads it back through IFileSystem by
        /// file name from the images folder. This works because CreateCopy placed the copy there.
        /// Non-empty data makes the crop the new Image4, marks the image as manually cropped and
        /// shows the confirmation view. Empty or missing data clears the flag and deletes the file,
        /// leaving the crop view showing.
        /// </summary>
        private async void SaveCroppedImageAsync(IImageContext imageContext)
        {
            // Any earlier save is removed first, so the new stream starts from an empty file.
            if (File.Exists(ImageToCrop))
            {
                File.Delete(ImageToCrop);
            }
            using(var stream = File.Create(ImageToCrop))
            {
                await imageContext.SaveAsync(stream, ImageFormat.Jpeg, 1d);
            }
            FinalImage4ToProcess = ImageToCrop;

            var croppedImageFileName = Path.GetFileName(ImageToCrop);
            var croppedImageData = DependencyService.Get<IFileSystem>().ReadFile(App.MAGICWAND_IMAGES_FOLDER_NAME, croppedImageFileName);
            if (croppedImageData != null && croppedImageData.Count() > 0)
            {
                ManuallyCroppedImageBytes = croppedImageData;
                App.CameraCaptureResponse.Image4 = ImageToCrop;
                App.CameraCaptureResponse.IsImageManuallyCropped = true;
                SetSelectedView(2);
            }
            else
            {
                App.CameraCaptureResponse.IsImageManuallyCropped = false;
                if (!string.IsNullOrEmpty(ImageToCrop))
                {
                    DependencyService.Get<IFileSystem>().DeleteFile(ImageToCrop);
                }
            }
        }

        /// <summary>
        /// Discards the editor's crop only while the crop copy exists on disk.
        /// </summary>
        private void DiscardCroppedImageAsync(IImageContext imageContext)
        {
            if (File.Exists(ImageToCrop))
            {
                imageContext.DiscardCroppedImage();
            }
        }

        private void ShowStripFailurePage()
        {
            SetSelectedView(0);
        }

        /// <summary>
        /// Records a retake and stores the current images with the UserRetake status, and only
        /// after that deletes the crop copy, Image4 and the manual crop source. It then replaces
        /// this page with the camera page, passing the id and unit back so that page can return
        /// them on its next capture.
        /// </summary>
        private async void ShowCameraPage()
        {
            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_CAMERA_RETAKE, 1);
            await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.UserRetake, mMeasurementInstanceId, mUnitOfMeasure);
            DependencyService.Get<IFileSystem>().DeleteFile(ImageToCrop);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
            {
                DependencyService.Get<IFileSystem>().DeleteFile(App.CameraCaptureResponse.Image4);
            }
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
            {
                DependencyService.Get<IFileSystem>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);
            }
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NavigateToAndPopPrevious("RBICameraPage", new NavigationParameters
                {
                    {"MeasurementInstanceId",mMeasurementInstanceId },
                    {"UnitOfMeasure", mUnitOfMeasure }
                });

            });
        }

        /// <summary>
        /// Clears the camera's points, bytes and dimensions, so ProcessResults can only get points
        /// from a later saved crop. It then shows the instructions and switches to the crop view.
        /// </summary>
        private void ShowManualCrop()
        {
            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_IMAGE_MANUAL_CROP, 1);
            ShowHideManualCropInstructions = true;
            if (!string.IsNullOrEmpty(newImage4))
            {
                DependencyService.Get<IFileSystem>().DeleteFile(newImage4);
            }
            App.CameraCaptureResponse.IsImageManuallyCropped = false;
            App.CameraCaptureResponse.Points = null;
            App.CameraCaptureResponse.Image4Bytes = null;
            App.CameraCaptureResponse.ImageHeight = 0;
            App.CameraCaptureResponse.ImageWidth = 0;
            SetSelectedView(3);
        }

        /// <summary>
        /// Sets the loading flag and waits one second before processing. On success, it stores the
        /// images as ManualCrop or AutoCrop depending on how Image4 was produced, deletes the
        /// manual crop source and navigates back. On failure, it stores them with the matching
        /// processing-failure status and shows the calculation failure view.
        /// </summary>
        private async void Proceed()
        {
            IsLoading = true;
            await Task.Delay(1000);
            if (await ProcessResults())
            {
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_RBI_CALCULATION_SUCCESS, 1);
                if (App.CameraCaptureResponse.IsImageManuallyCropped)
                {
                    await RenamedAndStoreImages(App.ImageStatus.Success, App.ImageFailureStatus.ManualCrop, mMeasurementInstanceId, mUnitOfMeasure);
                }
                else
                {
                    await RenamedAndStoreImages(App.ImageStatus.Success, App.ImageFailureStatus.AutoCrop, mMeasurementInstanceId, mUnitOfMeasure);
                }
                if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
                {
                    DependencyService.Get<IFileSystem>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);
                }
                // Loading is cleared on both branches before the page changes.
                IsLoading = false;
                await NavigateBackAsync();
            }
            else
            {
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_RBI_CALCULATION_FAILED, 1);

                if (App.CameraCaptureResponse.IsImageManuallyCropped)
                {
                    await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ManualCropProcessingFailure, mMeasurementInstanceId, mUnitOfMeasure);
                }
                else
                {
                    await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ProcessingFailure, mMeasurementInstanceId, mUnitOfMeasure);
                }
                IsLoading = false;
                SetSelectedView(1);
            }
        }
        /// <summary>
        /// Returns true only when points and Image4 are present, the brightness check passes and
        /// the calculation reports Success. Every other path returns false, with
        /// CalculationErrorMessage set whenever the brightness check or the calculation ran.
        /// </summary>
        private async Task<bool> ProcessResults()
        {
            if (ManuallyCroppedImageBytes != null)
            {
                // Points derived from the saved crop replace any existing points, but only when
                // the conversion yields at least one.
                var pointArray = DependencyService.Get<IGetPoints>().ConvertByteArrayToPoints(ManuallyCroppedImageBytes);
                if (pointArray != null && pointArray.Count() > 0)
                {
                    App.CameraCaptureResponse.Points = pointArray;
                    App.CameraCaptureResponse.Image4Bytes = ManuallyCroppedImageBytes;
                }
            }
            if (App.CameraCaptureResponse.Points != null && App.CameraCaptureResponse.Image4 !=null && !string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
            {
                // An image that is too bright gets an error message and falls through to return
                // false without calculating.
                if (DependencyService.Get<IImageRejectionCriteria>().IsImageTooBright(App.CameraCaptureResponse.Image4Bytes))
                {
                    SetCalculationErrorMessage(BacteriaCalculation.GetErrorMessage(CalculationErrorValue.ImageUnacceptableTooBright));
                }
                else
                {
                    DependencyService.Get<IFileSystem>().Log("Bacteria calculation started at " + DateTime.Now.ToString());
                    // The calculation runs on a worker thread. Its results are read from the
                    // shared calculator once the await completes.
                    await Task.Run(() => BacteriaCalculation.Calculate(App.CameraCaptureResponse.Points, App.CameraCaptureResponse.ImageWidth, App.CameraCaptureResponse.ImageHeight));
                    // The message is set even on success. For example, an error code of 5 with
                    // user message M gives "5; M", which is then placed into the resource text.
                    SetCalculationErrorMessage(string.Format("{0}; {1}", (int)BacteriaCalculation.ErrorCode, BacteriaCalculation.UserErrorMessage));
                    var aerobicCount = BacteriaCalculation.TotalAerobicBacteriaCount;
                    DependencyService.Get<IFileSystem>().Log("Bacteria calculation ended at " + DateTime.Now.ToString() + ". " + $"CFU={aerobicCount} ; ErrorStatus: {BacteriaCalculation.ErrorStatus}");
                    if (BacteriaCalculation.ErrorStatus == CalculationErrorStatus.Success)
                    {
                        App.CameraCaptureResponse.AABRatio = BacteriaCalculation.AAB;
                        App.CameraCaptureResponse.ImageReadingValue = aerobicCount;
                        //Rename the image by appending CFU count
                        string path = App.CameraCaptureResponse.Image4;
                        // The file extension is dropped. For example,
                        // "/a/img.jpg" becomes "/a/img_250.jpg" for a count of 250.
                        string pathWithoutExtension = path.Substring(0, path.Length - Path.GetExtension(path).Length);
                        string part2 = "_";
                        string extension = ".jpg";
                        string newImageName = pathWithoutExtension + part2 + aerobicCount + extension;
                        // The image file is moved to its new name, and Image4 is updated so later
                        // storing and deleting use the renamed path.
                        DependencyService.Get<IFileSystem>().MoveFile(path, newImageName);
                        App.CameraCaptureResponse.Image4 = newImageName;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The resource string is the format, and the given text fills its first placeholder.
        /// </summary>
        public void SetCalculationErrorMessage(string calculationErrorMessage)
        {
            CalculationErrorMessage = string.Format(AppResources.txtCalculationFailureScreen_Message1, calculationErrorMessage);
        }

        /// <summary>
        /// Index 0 shows the strip failure view, 1 the calculation failure view, 2 the image
        /// confirmation view and 3 the manual crop view. Each index reports its screen name. Any
        /// other index changes nothing.
        /// </summary>
        private void SetSelectedView(int index)
        {
            switch (index)
            {
                case 0:
                    mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_STRIP_FAILURE_SCREEN);
                    IsVisibleStripFailureView = true;
                    IsVisibleCalculationFailureView = false;
                    IsVisibleImageConfirmationView = false;
                    IsVisibleManualCropView = false;
                    break;
                case 1:
                    mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_PROCESSING_FAILURE_SCREEN);
                    IsVisibleStripFailureView = false;
                    IsVisibleCalculationFailureView = true;
                    IsVisibleImageConfirmationView = false;
                    IsVisibleManualCropView = false;
                    break;
                case 2:
                    mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_PHOTO_PROCESS_SCREEN);
                    IsVisibleStripFailureView = false;
                    IsVisibleCalculationFailureView = false;
                    IsVisibleImageConfirmationView = true;
                    IsVisibleManualCropView = false;
                    break;
                case 3:
                    mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_IMAGECROP_SCREEN);
                    IsVisibleStripFailureView = false;
                    IsVisibleCalculationFailureView = false;
                    IsVisibleImageConfirmationView = false;
                    IsVisibleManualCropView = true;
                    break;
            }
        }

        /// <summary>
        /// Stores the images with the Failure status, tagged ManualCrop or AutoCrop by the crop
        /// flag. It then deletes the crop copy, Image4 and the manual crop source before navigating
        /// back.
        /// </summary>
        private async void BackToSamplesEntryScreen()
        {
            if (App.CameraCaptureResponse.IsImageManuallyCropped)
            {
                await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.ManualCrop, mMeasurementInstanceId, mUnitOfMeasure);
            }
            else
            {
                await RenamedAndStoreImages(App.ImageStatus.Failure, App.ImageFailureStatus.AutoCrop, mMeasurementInstanceId, mUnitOfMeasure);
            }
            DependencyService.Get<IFileSystem>().DeleteFile(ImageToCrop);
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
            {
                DependencyService.Get<IFileSystem>().DeleteFile(App.CameraCaptureResponse.Image4);
            }
            if (!string.IsNullOrEmpty(App.CameraCaptureResponse.ImageForManualCrop))
            {
                DependencyService.Get<IFileSystem>().DeleteFile(App.CameraCaptureResponse.ImageForManualCrop);
            }
            await NavigateBackAsync();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Acts only when a site is selected and at least one parameter is present.
        /// MeasurementInstanceId must parse as a long, and TabId must be present and parse as an
        /// int. Id and unit are also copied into the shared response. TabId 0 opens the strip
        /// failure view, and any other number opens the confirmation view; for example, the camera
        /// page's 2 after a good capture.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (App.Instance.SelectedSite != null)
            {
                if (parameters != null && parameters.Count > 0)
                {
                    SelectedSiteTitle = App.Instance.SelectedSite.SiteDisplayText;
                    mMeasurementInstanceId = long.Parse(Convert.ToString(parameters["MeasurementInstanceId"]));
                    mUnitOfMeasure = Convert.ToString(parameters["UnitOfMeasure"]);
                    App.CameraCaptureResponse.MeasurementInstanceId = mMeasurementInstanceId;
                    App.CameraCaptureResponse.UnitOfMeasure = mUnitOfMeasure;
                    string tabId = parameters["TabId"].ToString();
                    if (int.Parse(tabId) == 0)
                        SetSelectedView(0);
                    else
                    {
                        SetSelectedView(2);
                    }
                }
            }
        }
    }
}
