/*
 * A base view model for Prism and Xamarin.Forms pages that holds a bindable title and loading
 * flag, loads localized strings, and wraps the navigation service for forward, back, root and
 * replace-current navigation. Its image part renames the captured images held in
 * App.CameraCaptureResponse to names built from a status, a shared timestamp suffix, the image
 * number and a failure reason. For each renamed image it queues a pending "SaveRBIImages" sync
 * action through the sync action repository, then moves the file on disk. SaveImages reads the
 * timestamp suffix that RenamedAndStoreImages sets, so it is normally reached through that method;
 * the fourth image also gets a copy in a separate folder and one more sync action.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialPlatform.Library.Base.Edata;
using Bratero.IndustrialPlatform.Library.Model.Edata;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Entities;
using Newtonsoft.Json;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Library.AppCore.Services;

namespace Bratero.IndustrialApps.Edata.ViewModel
{
    /// <summary>
    /// Derives from Prism's BindableBase so that setters can raise PropertyChanged for the page
    /// bindings.
    /// </summary>
    public class ViewModelBase : BindableBase
    {
        #region Variable Declaration
        private string mTitle;
        private bool mIsLoading;
        /// <summary>
        /// Timestamp suffix "_yyyyMMdd_HHmmss", set once per RenamedAndStoreImages call so that all
        /// four renamed images carry the same time; SaveImages called on its own uses whatever was
        /// last set here.
        /// </summary>
        private string mImageNameFormat;
        private INavigationService mNavigationService { get; }
        private IAppDiagnosticsService mAppDiagnostics { get; }
        /// <summary>
        /// Optional at construction and used only by SaveImages, which calls it whenever a captured
        /// image path is set, so view models that save images need one injected.
        /// </summary>
        private ISyncActionRepository mSyncActionRepository;
        #endregion

        #region Properties
        /// <summary>
        /// SetProperty assigns and raises PropertyChanged only when the new title differs from the
        /// stored one.
        /// </summary>
        public string Title { get => mTitle; set => this.SetProperty(ref mTitle, value); }
        public LocalizedResources Resources { get; private set; }
        public bool IsLoading
        {
            get => mIsLoading;
            set
            {
                // Returning early on an unchanged value avoids raising a PropertyChanged event
                // that would make bound busy indicators refresh for nothing.
                if (mIsLoading == value)
                {
                    return;
                }

                mIsLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The [Optional] attribute lets callers omit the repository argument. The back command is
        /// built here, and the localized strings are loaded once for App.CurrentLanguage as it is
        /// at construction.
        /// </summary>
        public ViewModelBase(INavigationService navService, IAppDiagnosticsService appDiagnosticsService, [Optional] ISyncActionRepository syncActionRepository)
        {
            mNavigationService = navService;
            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;

            GoBackCommand = new DelegateCommand(
                async () => await NavigateBackAsync());

            // Load Resource Strings
            this.Resources = new LocalizedResources(typeof(AppResources), App.CurrentLanguage);
        }
        #endregion

        #region Common Methods
        /// <summary>
        /// Empty hook that derived view models override to read navigation parameters on arrival.
        /// </summary>
        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// Empty hook that derived view models override when the page is left.
        /// </summary>
        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        /// <summary>
        /// As an async void method, callers cannot await it: control returns to them at the first
        /// await, before navigation has finished.
        /// </summary>
        public async void NavigateTo(string path, [Optional] INavigationParameters parameters)
        {
            await this.mNavigationService.NavigateAsync(path, parameters);
        }

        /// <summary>
        /// Awaits the navigation first so that the new page is on the stack before
        /// App.Instance.PopPreviousPage removes the page it came from.
        /// </summary>
        public async Task NavigateToAndPopPrevious(string path, [Optional] INavigationParameters parameters)
        {
            await this.mNavigationService.NavigateAsync(path, parameters);
            App.Instance.PopPreviousPage();
        }

        /// <summary>
        /// Async void like NavigateTo, so callers cannot await the return to the root page.
        /// </summary>
        public async void NavigateToRoot()
        {
            await this.mNavigationService.GoBackToRootAsync();
        }

        public async Task NavigateBackAsync()
        {
            await this.mNavigationService.GoBackAsync();
        }

        /// <summary>
        /// Stamps one shared time suffix, then saves the images one after another in the order 4,
        /// 1, 2, 3; each SaveImages call finishes its sync queueing and file move before the next
        /// begins.
        /// </summary>
        public async Task RenamedAndStoreImages(App.ImageStatus Status, App.ImageFailureStatus StatusReason, long measurementInstanceId, string unitOfMeasure)
        {
            // DateTime.Now is only relabelled as UTC, not converted, so the suffix shows local
            // wall-clock time; for example, a capture at 14:05:09 ends in "_140509".
            DateTime fileCreatedTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
            mImageNameFormat = "_" + fileCreatedTime.ToString("yyyyMMdd") + "_" + fileCreatedTime.ToString("HHmmss");
            await SaveImages("Image4", Status, StatusReason, measurementInstanceId, unitOfMeasure);
            await SaveImages("Image1", Status, StatusReason, measurementInstanceId, unitOfMeasure);
            await SaveImages("Image2", Status, StatusReason, measurementInstanceId, unitOfMeasure);
            await SaveImages("Image3", Status, StatusReason, measurementInstanceId, unitOfMeasure);
        }

        /// <summary>
        /// Builds one RapidBioImage record shared by the chosen case, then renames, queues and
        /// moves only the image named by imageNo. An unknown imageNo, or an empty path for that
        /// image, leaves newFileName empty, so nothing is moved.
        /// </summary>
        public async Task SaveImages(string imageNo, App.ImageStatus Status, App.ImageFailureStatus StatusReason, long measurementInstanceId, string unitOfMeasure)
        {
            string oldFileName = string.Empty;
            string newFileName = string.Empty;
            RapidBioImage objRapidBioImage = new RapidBioImage()
            {
                CreatedOn = DateTime.Now,
                UserID = App.WebUser.UserId,
                MeasurementInstanceID = measurementInstanceId,
                EmailAddress = App.WebUser.EmailAddress,
                UnitOfMeasure = unitOfMeasure,
                DeviceID = DeviceInfo.Model,
                AABRatio = 0d,
                ReadingValue = 0d,
                IsAutoCaptured = false
            };

            // SiteID is left unset when no site is selected; each sync entity below then keeps
            // its site fields at their defaults.
            if (App.Instance.SelectedSite != null)
            {
                objRapidBioImage.SiteID = App.Instance.SelectedSite.SiteId;
            }

            string directoryName = string.Empty;
            string fileName = string.Empty;
            // Images 1 to 3 follow the same pattern and differ only in the digit in the name and
            // the debug image type; image 4 also adds ratio, platform and reading details.
            switch (imageNo)
            {
                case "Image1":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image1))
                    {
                        oldFileName = App.CameraCaptureResponse.Image1;
                        directoryName = System.IO.Path.GetDirectoryName(oldFileName);
                        if (!string.IsNullOrEmpty(directoryName))
                        {
                            // With Status A, App.ImageNameFormat N and StatusReason R, this gives
                            // "A_N_yyyyMMdd_HHmmss_1_R.jpg", placed in the original file's
                            // directory.
                            fileName = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_1_" + StatusReason.ToString() + ".jpg"; 
                            newFileName = System.IO.Path.Combine(directoryName, fileName);
                        }
                        // The new path is written back to the shared capture response before the
                        // file is actually moved at the end, so other readers of
                        // App.CameraCaptureResponse already see the final name.
                        App.CameraCaptureResponse.Image1 = newFileName;
                        objRapidBioImage.ImagePath = App.CameraCaptureResponse.Image1;
                        objRapidBioImage.ImageType = RapidBioBlobImageType.DebugImage1;
                        // SyncParameter is a JSON snapshot taken at this moment, so later changes
                        // to objRapidBioImage, such as the ImagePath swap for the copied image, do
                        // not alter this queued action.
                        EdataSyncActionEntity syncEntity = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(objRapidBioImage)
                        };
                        await mSyncActionRepository.AddOrUpdateSyncAction(syncEntity);
                    }
                    break;
                case "Image2":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image2))
                    {
                        oldFileName = App.CameraCaptureResponse.Image2;
                        directoryName = System.IO.Path.GetDirectoryName(oldFileName);
                        if (!string.IsNullOrEmpty(directoryName))
                        {
                            fileName = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_2_" + StatusReason.ToString() + ".jpg"; 
                            newFileName = System.IO.Path.Combine(directoryName, fileName);
                        }
                        App.CameraCaptureResponse.Image2 = newFileName;
                        objRapidBioImage.ImagePath = App.CameraCaptureResponse.Image2;
                        objRapidBioImage.ImageType = RapidBioBlobImageType.DebugImage2;
                        EdataSyncActionEntity syncEntity = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(objRapidBioImage)
                        };
                        await mSyncActionRepository.AddOrUpdateSyncAction(syncEntity);
                    }
                    break;
                case "Image3":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image3))
                    {
                        oldFileName = App.CameraCaptureResponse.Image3;
                        directoryName = System.IO.Path.GetDirectoryName(oldFileName);
                        if (!string.IsNullOrEmpty(directoryName))
                        {
                            fileName = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_3_" + StatusReason.ToString() + ".jpg";
                            newFileName = System.IO.Path.Combine(directoryName, fileName);
                        }
                        App.CameraCaptureResponse.Image3 = newFileName;
                        objRapidBioImage.ImagePath = App.CameraCaptureResponse.Image3;
                        objRapidBioImage.ImageType = RapidBioBlobImageType.DebugImage3;
                        EdataSyncActionEntity syncEntity = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(objRapidBioImage)
                        };
                        await mSyncActionRepository.AddOrUpdateSyncAction(syncEntity);
                    }
                    break;
                // Unlike images 1 to 3, all of image 4's work sits inside the directory check, so
                // a path without a directory leaves Image4 unchanged and queues nothing.
                case "Image4":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                    {
                        oldFileName = App.CameraCaptureResponse.Image4;
                        directoryName = System.IO.Path.GetDirectoryName(oldFileName);
                        if (!string.IsNullOrEmpty(directoryName))
                        {
                            fileName = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_4_" + StatusReason.ToString();
                            if (App.CameraCaptureResponse.AABRatio.HasValue && !Double.IsNaN(App.CameraCaptureResponse.AABRatio.Value))
                            {
                                objRapidBioImage.AABRatio = App.CameraCaptureResponse.AABRatio;
                                // The ratio is scaled to ten-thousandths and truncated, and D4
                                // pads it to at least four digits: 0.12345 gives 1234, 0.0123
                                // gives "0123", and 1.5 gives "15000".
                                int ratioInTenThousandths = (int)((decimal)objRapidBioImage.AABRatio.Value * 10000);
                                fileName += "_ratio_" + String.Format("{0:D4}",ratioInTenThousandths);
                            }
                            else
                                fileName += "_ratio_NaN";
                            
                            // Only on Android is the camera hardware level added to the name; on
                            // other platforms the name ends after the ratio part.
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                fileName += "_HS_" + App.CameraSupportedHWlevel;
                            }
                            fileName = fileName + ".jpg"; 
                            newFileName = System.IO.Path.Combine(directoryName, fileName);
                            App.CameraCaptureResponse.Image4 = newFileName;
                            objRapidBioImage.ImagePath = App.CameraCaptureResponse.Image4;
                            objRapidBioImage.ImageType = RapidBioBlobImageType.AcceptedImage4;
                            // ReadingValue keeps its initial 0 unless the capture produced a real,
                            // non-NaN reading.
                            if (App.CameraCaptureResponse.ImageReadingValue.HasValue && !Double.IsNaN(App.CameraCaptureResponse.ImageReadingValue.Value))
                            {
                                objRapidBioImage.ReadingValue = App.CameraCaptureResponse.ImageReadingValue;
                            }
                            EdataSyncActionEntity syncEntity = new EdataSyncActionEntity
                            {
                                CreatedOn = DateTime.Now,
                                SyncStatus = SyncActionStatusType.Pending,
                                SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                                SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                                SyncMode = "Manual",
                                SyncAction = "SaveRBIImages",
                                SyncParameter = JsonConvert.SerializeObject(objRapidBioImage)
                            };
                            await mSyncActionRepository.AddOrUpdateSyncAction(syncEntity);
                        }
                    }
                    break;
            }

            // The move happens only when a new name was built. The sync actions above were queued
            // first, so their paths already refer to where the file will be after this move.
            if (!string.IsNullOrEmpty(newFileName))
            {
                DependencyService.Get<IFileSystem>().MoveFile(oldFileName, newFileName);

                if (imageNo.Equals("Image4") && !string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                {
                    // Only a success image is given a separate copy name. Removing "Success_" and
                    // the "_4_ManualCrop" or "_4_AutoCrop" markers turns
                    // "Success_N_..._4_ManualCrop_ratio_1234.jpg" into "N_..._ratio_1234.jpg".
                    if (App.CameraCaptureResponse.Image4.Contains(App.ImageStatus.Success.ToString()))
                    {
                        // Create original image and thumbnail image
                        newFileName = App.CameraCaptureResponse.Image4.Replace((App.ImageStatus.Success.ToString() + "_"), String.Empty).Replace("_4_ManualCrop", String.Empty).Replace("_4_AutoCrop", String.Empty);
                        objRapidBioImage.ImagePath = newFileName;
                    }
                    // Copies the renamed image 4 into the App.MAGICWAND_IMAGES_FOLDER_NAME folder
                    // under newFileName. When the name lacks the success text, newFileName is
                    // still the renamed path itself, so the copy keeps that name.
                    DependencyService.Get<IFileSystem>().CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, App.CameraCaptureResponse.Image4, newFileName);
                    // Save the thumbnail image
                    EdataSyncActionEntity syncEntity = new EdataSyncActionEntity
                    {
                        CreatedOn = DateTime.Now,
                        SyncStatus = SyncActionStatusType.Pending,
                        SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                        SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                        SyncMode = "Manual",
                        SyncAction = "SaveRBIImages",
                        SyncParameter = JsonConvert.SerializeObject(objRapidBioImage)
                    };
                    // Queues a second action for image 4. It differs from the earlier one only in
                    // ImagePath in the success case; otherwise the same record is queued again.
                    await mSyncActionRepository.AddOrUpdateSyncAction(syncEntity);
                }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Get-only, assigned once in the constructor, where it is wired to NavigateBackAsync.
        /// </summary>
        public DelegateCommand GoBackCommand { get; }
        #endregion
    }
}
