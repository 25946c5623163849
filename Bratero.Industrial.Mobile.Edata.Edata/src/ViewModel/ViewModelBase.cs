/*
 * Base view model for the pages: it carries a bindable Title and IsLoading, wraps Prism navigation
 * with screen-name reporting, and renames captured camera images and queues them for upload.
 * RenamedAndStoreImages stamps one shared time suffix and runs SaveImages for the four image slots
 * together. Each SaveImages call reads a slot path from App.CameraCaptureResponse and builds a
 * name from status, app prefix, stamp, slot and reason. It writes the new path back, serialises a
 * RapidBioImage into a pending SaveRBIImages sync action and moves the file. Slot 4 also carries
 * ratio and reading, and once renamed gets a copy and a second sync action.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.IndustrialPlatform.Library.Base.Edata;
using Bratero.IndustrialPlatform.Library.Model.Edata;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Models;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel
{
    public class ViewModelBase : BindableBase
    {
        public string Title
        {
            get { return mTitle; }
            // Prism's SetProperty raises PropertyChanged only when the value actually changes.
            set { SetProperty(ref mTitle, value); }
        }

        public bool IsLoading
        {
            get { return mIsLoading; }
            set
            {
                if (mIsLoading == value)
                {
                    return;
                }

                mIsLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        private string mTitle;
        private bool mIsLoading;
        private INavigationService mNavigationService { get; }
        private EdataAppDiagnosticServices mAppDiagnostics { get; }

        public DelegateCommand GoBackCommand { get; }

        private string mImageNameFormat;
        /// <summary>
        /// Null unless a subclass passes one; SaveImages calls it, so only view models built with a
        /// repository can save images.
        /// </summary>
        private ISyncActionRepository mSyncActionRepository;

        /// <summary>
        /// [Optional] with no default lets subclasses call this constructor with two arguments; the
        /// repository then arrives as null.
        /// </summary>
        public ViewModelBase(
            INavigationService navService,
            EdataAppDiagnosticServices appDiagnosticsService,
            [Optional] ISyncActionRepository syncActionRepository
            )
        {
            mNavigationService = navService;
            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;

            // GoBackCommand uses the one-step GoBackAsync overload.
            GoBackCommand = new DelegateCommand(async () => await NavigateBackAsync());
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters) { }

        public virtual void OnNavigatedFrom(INavigationParameters parameters) { }
        /// <summary>
        /// async void, so callers get control back at the first await and cannot await completion;
        /// the path is reported as the screen name before navigating.
        /// </summary>
        public async void NavigateTo(string path, [Optional] INavigationParameters parameters)
        {
            mAppDiagnostics.ReportScreenName(path);
            await mNavigationService.NavigateAsync(path, parameters);
        }

        public async Task NavigateToAndPopPrevious(string path, [Optional] INavigationParameters parameters)
        {
            mAppDiagnostics.ReportScreenName(path);
            await mNavigationService.NavigateAsync(path, parameters);
            // Runs only after NavigateAsync has finished, so the pop follows the new page's
            // navigation.
            App.Instance.PopPreviousPage();
        }

        public async void NavigateToRoot()
        {
            await mNavigationService.GoBackToRootAsync();
        }

        public async Task NavigateBackAsync()
        {
            await mNavigationService.GoBackAsync();
        }

        public async Task NavigateBackAsync(string pageName)
        {
            // Goes back to a named page rather than a single step.
            await mNavigationService.GoBackToAsync(pageName);
        }

        public async Task RenamedAndStoreImages(App.ImageStatus Status, App.ImageFailureStatus StatusReason, long measurementInstanceId, string unitOfMeasure)
        {
            // SpecifyKind only relabels the device's local clock as UTC without converting it, so
            // the stamp shows local time.
            var now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
            // Example: at 14:05:09 the suffix is _yyyyMMdd_140509. The field is shared by all four
            // SaveImages calls below, so they carry one stamp, and a later call of this method
            // overwrites it.
            mImageNameFormat = "_" + now.ToString("yyyyMMdd") + "_" + now.ToString("HHmmss");
            // Each SaveImages call starts when the list is built, in this order, and runs until
            // its first await; WhenAll then waits for all four and throws if any of them failed.
            var tasks = new List<Task>
            {
                SaveImages("Image4", Status, StatusReason, measurementInstanceId, unitOfMeasure),
                SaveImages("Image1", Status, StatusReason, measurementInstanceId, unitOfMeasure),
                SaveImages("Image2", Status, StatusReason, measurementInstanceId, unitOfMeasure),
                SaveImages("Image3", Status, StatusReason, measurementInstanceId, unitOfMeasure)
            };

            await Task.WhenAll(tasks);
        }
        public async Task SaveImages(string imageNo, App.ImageStatus Status, App.ImageFailureStatus StatusReason, long measurementInstanceId, string unitOfMeasure)
        {
            // These stay empty when the slot has no path, or when slot 4 has no directory part;
            // the move and copy at the end are then skipped.
            var OldFileName = string.Empty;
            var NewFileName = string.Empty;
            // One record per call; AABRatio and ReadingValue stay 0 unless slot 4 finds valid
            // values.
            RapidBioImage rapidBioImage = new RapidBioImage
            {
                CreatedOn = DateTime.Now,
                UserID = App.WebUser.UserId,
                MeasurementInstanceID = measurementInstanceId,
                EmailAddress = App.WebUser.EmailAddress,
                UnitOfMeasure = unitOfMeasure,
                DeviceID = DeviceInfo.Model,
                AABRatio = 0,
                ReadingValue = 0,
                IsAutoCaptured = false,
            };
            // SiteID is set only when a site is selected; the sync entities below leave
            // their site fields at defaults when it is null.
            if (App.Instance.SelectedSite != null)
            {
                rapidBioImage.SiteID = App.Instance.SelectedSite.SiteId;
            }

            var dir = string.Empty;
            var Name = string.Empty;
            switch (imageNo)
            {
                case "Image1":
                    // An empty slot queues nothing and leaves NewFileName empty.
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image1))
                    {
                        OldFileName = App.CameraCaptureResponse.Image1;
                        dir = Path.GetDirectoryName(OldFileName);
                        // If the path has no directory part, NewFileName stays empty, yet the slot
                        // is still overwritten with that empty string and a sync action is still
                        // queued.
                        if (!string.IsNullOrEmpty(dir))
                        {
                            // Example: status Success and reason R give Success_ followed by
                            // App.ImageNameFormat, the stamp and _1_R.jpg.
                            Name = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_1_" + StatusReason.ToString() + ".jpg";
                            NewFileName = Path.Combine(dir, Name);
                        }
                        App.CameraCaptureResponse.Image1 = NewFileName;
                        rapidBioImage.ImagePath = App.CameraCaptureResponse.Image1;
                        rapidBioImage.ImageType = RapidBioBlobImageType.Image1;
                        var measurementInstanceObj = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(rapidBioImage)
                        };
                        // The record is serialised after ImagePath and ImageType are set, so the
                        // queued parameter holds the new path.
                        await mSyncActionRepository.AddOrUpdateSyncAction(measurementInstanceObj);
                    }
                    break;
                case "Image2":
                    // Slots 2 and 3 follow slot 1, with _2_ and _3_ in the name.
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image2))
                    {
                        OldFileName = App.CameraCaptureResponse.Image2;
                        dir = Path.GetDirectoryName(OldFileName);
                        if (!string.IsNullOrEmpty(dir))
                        {
                            Name = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_2_" + StatusReason.ToString() + ".jpg";
                            NewFileName = Path.Combine(dir, Name);
                        }
                        App.CameraCaptureResponse.Image2 = NewFileName;
                        rapidBioImage.ImagePath = App.CameraCaptureResponse.Image2;
                        rapidBioImage.ImageType = RapidBioBlobImageType.Image2;
                        var measurementInstanceObj = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(rapidBioImage)
                        };
                        await mSyncActionRepository.AddOrUpdateSyncAction(measurementInstanceObj);
                    }
                    break;
                case "Image3":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image3))
                    {
                        OldFileName = App.CameraCaptureResponse.Image3;
                        dir = Path.GetDirectoryName(OldFileName);
                        if (!string.IsNullOrEmpty(dir))
                        {
                            Name = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat + "_3_" + StatusReason.ToString() + ".jpg";
                            NewFileName = Path.Combine(dir, Name);
                        }
                        App.CameraCaptureResponse.Image3 = NewFileName;
                        rapidBioImage.ImagePath = App.CameraCaptureResponse.Image3;
                        rapidBioImage.ImageType = RapidBioBlobImageType.Image3;
                        var measurementInstanceObj = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                            SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                            SyncMode = "Manual",
                            SyncAction = "SaveRBIImages",
                            SyncParameter = JsonConvert.SerializeObject(rapidBioImage)
                        };
                        await mSyncActionRepository.AddOrUpdateSyncAction(measurementInstanceObj);
                    }
                    break;
                case "Image4":
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                    {
                        OldFileName = App.CameraCaptureResponse.Image4;
                        dir = Path.GetDirectoryName(OldFileName);
                        if (!string.IsNullOrEmpty(dir))
                        {
                            // No extension is added yet, because the ratio, platform tag and .jpg
                            // are appended below. Unlike slots 1 to 3, nothing is written back or
                            // queued when there is no directory part.
                            Name = Status.ToString() + "_" + App.ImageNameFormat + mImageNameFormat +
                                "_4_" + StatusReason.ToString();
                            if (App.CameraCaptureResponse.AABRatio.HasValue && !double.IsNaN(App.CameraCaptureResponse.AABRatio.Value))
                            {
                                rapidBioImage.AABRatio = App.CameraCaptureResponse.AABRatio;
                                // The ratio is scaled by 10000, truncated by the int cast and
                                // padded to at least four digits: 0.1234 gives 1234, 0.05 gives
                                // 0500 and 1.5 gives 15000.
                                int ratio = (int)((decimal)rapidBioImage.AABRatio.Value * 10000);
                                Name += "_ratio_" + string.Format("{0:D4}", ratio);
                            }
                            else
                            {
                                // A missing or NaN ratio keeps AABRatio at 0 and writes the
                                // literal text _ratio_NaN.
                                Name += "_ratio_NaN";
                            }
                            // Only on Android does the name carry _HS_ plus
                            // App.CameraSupportedHWlevel.
                            if (Device.RuntimePlatform == "Android")
                            {
                                Name += "_HS_" + App.CameraSupportedHWlevel;
                            }
                            Name = Name + ".jpg";
                            NewFileName = Path.Combine(dir, Name);

                            App.CameraCaptureResponse.Image4 = NewFileName;
                            rapidBioImage.ImagePath = App.CameraCaptureResponse.Image4;
                            rapidBioImage.ImageType = RapidBioBlobImageType.Image4;

                            // ReadingValue stays 0 when the reading is missing or NaN.
                            if (App.CameraCaptureResponse.ImageReadingValue.HasValue && !double.IsNaN(App.CameraCaptureResponse.ImageReadingValue.Value))
                            {
                                rapidBioImage.ReadingValue = App.CameraCaptureResponse.ImageReadingValue;
                            }
                            var measurementInstanceObj = new EdataSyncActionEntity
                            {
                                CreatedOn = DateTime.Now,
                                SyncStatus = SyncActionStatusType.Pending,
                                SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                                SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                                SyncMode = "Manual",
                                SyncAction = "SaveRBIImages",
                                SyncParameter = JsonConvert.SerializeObject(rapidBioImage)
                            };
                            await mSyncActionRepository.AddOrUpdateSyncAction(measurementInstanceObj);
                        }
                    }
                    break;
            }

            // Rename the Original file with Success / Error Tag
            if (!string.IsNullOrEmpty(NewFileName))
            {
                // OldFileName was captured before the slot was overwritten, so the move goes from
                // the file on disk to the renamed path.
                DependencyService.Get<IFileStore>().MoveFile(OldFileName, NewFileName);
                if (imageNo.Equals("Image4"))
                {
                    if (!string.IsNullOrEmpty(App.CameraCaptureResponse.Image4))
                    {
                        // For a Success image, the copy name drops Success_ and any _4_ManualCrop
                        // or _4_AutoCrop text but keeps the prefix, stamp and ratio. Other
                        // statuses keep the full renamed path.
                        if (App.CameraCaptureResponse.Image4.Contains(App.ImageStatus.Success.ToString()))
                        {
                            NewFileName = App.CameraCaptureResponse.Image4.Replace(App.ImageStatus.Success.ToString() + "_", "")
                                .Replace("_4_ManualCrop", "")
                                .Replace("_4_AutoCrop", "");

                            rapidBioImage.ImagePath = NewFileName;
                        }
                    }
                    //Copy the final image with its new name to the local images folder
                    DependencyService.Get<IFileStore>().CreateCopy(App.MAGICWAND_IMAGES_FOLDER_NAME, App.CameraCaptureResponse.Image4, NewFileName);

                    // Slot 4 thus queues a second SaveRBIImages action. For a Success image its
                    // ImagePath is the stripped copy name; otherwise it is the same renamed path
                    // as the first action.
                    var measurementInstanceObj = new EdataSyncActionEntity
                    {
                        CreatedOn = DateTime.Now,
                        SyncStatus = SyncActionStatusType.Pending,
                        SiteId = App.Instance.SelectedSite?.SiteId ?? default,
                        SiteDisplayText = App.Instance.SelectedSite?.SiteDisplayText,
                        SyncMode = "Manual",
                        SyncAction = "SaveRBIImages",
                        SyncParameter = JsonConvert.SerializeObject(rapidBioImage)
                    };
                    await mSyncActionRepository.AddOrUpdateSyncAction(measurementInstanceObj);
                }
            }
        }

    }
}
