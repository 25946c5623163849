/*
 * Lists a device's sync actions and log events and lets the user cancel a pending action, clear
 * the logs, or export and email them. OnNavigatedTo starts LoadSyncActions on a background task,
 * which fills the pending, completed and cancelled collections from the sync repository. It also
 * reads every log event, newest first, and builds a day-then-hour tree of the last 24 hours for
 * the logs tab. The export command writes a text file from AllEdataSyncLogs, so it does nothing
 * until a load has filled that list. It then copies the offline database under the same folder
 * name, and SendEmailWithAttachment zips the folder and opens the mail composer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Bratero.IndustrialApps.Edata.Dependencies;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;

namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class PendingActionsPageViewModel : ViewModelBase, INavigationAware
    {
        #region constants
        private const string SUBJECT = "NEW Velrirel E-data Logs - For support team";
        private const string MAILBODY = "Hi Support team,\u00A0Attached the logs and required files for your reference to support.";
        #endregion

        #region constructors
        public PendingActionsPageViewModel(INavigationService navService, IAppDiagnosticsService appDiagnosticsService,
            ISyncActionRepository syncActionRepository, ISitesRepository siteRepository) : base(navService, appDiagnosticsService)
        {
            mNavigationService = navService;
            mAppDiagnostics = appDiagnosticsService;
            mSyncActionRepository = syncActionRepository;
            mSiteRepository = siteRepository;
            Title = "Pending Actions";
            // The command parameter is the SyncActionDetails item the user acted on, and
            // CancelSyncAction removes that same instance from PendingSyncActions.
            DeleteActionCommand = new DelegateCommand<SyncActionDetails>(async (SyncActionDetails syncAction) => { await CancelSyncAction(syncAction); });

            // This deletes every stored log event, but AllEdataSyncLogs and EdataLogs keep their
            // current contents until LoadSyncActions runs again on the next navigation to this
            // page.
            ClearEdataLogsCommand = new DelegateCommand(async () =>
            {
                await EdataLogEventDBHelper.Instance.DeleteAllAsync<EdataLogEvent>();
            });

            ExportEdataLogsCommand = new DelegateCommand(async () =>
            {
                //ask permission on platforms that need it
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();

                // The permission is requested only when the first check does not return Granted,
                // and only a Granted result from the request changes storageStatus.
                if (storageStatus != PermissionStatus.Granted)
                {
                    var statusResults = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();

                    if (statusResults.Equals(PermissionStatus.Granted))
                    {
                        storageStatus = PermissionStatus.Granted;
                    }
                }

                // On Android with major version 13 or higher, the export goes ahead even when
                // storage permission was refused.
                if (storageStatus == PermissionStatus.Granted || (DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major >= 13))
                {
                    // An empty or unloaded list skips the whole export, so no folder, database
                    // copy or email is produced.
                    if (AllEdataSyncLogs != null && AllEdataSyncLogs.Any())
                    {
                        IsLoading = true;

                        // The folder name ends in a 14-digit local timestamp (yyyyMMddHHmmss), so
                        // exports made in different seconds get different folder and file names.
                        string exportedLogFolderName = "EdataLogs" + DateTime.Now.ToString("yyyyMMddHHmmss");

                        string exportedLogFileName = exportedLogFolderName + ".txt";
                        foreach (EdataLogEvent eachLog in AllEdataSyncLogs)
                        {
                            // Each entry becomes one line of the form "Timestamp - Message -
                            // Title". The entries are written in list order, which is newest
                            // first.
                            var strLog = eachLog.Timestamp.ToString() + " - " + eachLog.Message + " - " + eachLog.Title + Environment.NewLine;
                            // Every call passes the same folder and file name with one piece of
                            // text, so the file holds one call's text per log line and per stack
                            // trace.
                            DependencyService.Get<IFileSystem>().LogCameraParams("EdataLogs", exportedLogFileName, strLog);

                            // A stack trace is written as its own text after its entry's line, and
                            // only when it is non-empty.
                            if (!string.IsNullOrEmpty(eachLog.ExceptionStackTrace))
                            {
                                DependencyService.Get<IFileSystem>().LogCameraParams("EdataLogs", exportedLogFileName, eachLog.ExceptionStackTrace + Environment.NewLine);
                            }
                        }
                        // The returned folderPath is what SendEmailWithAttachment later zips and
                        // deletes.
                        string folderPath = DependencyService.Get<IFileSystem>().CopyFileToFolder("EdataLogs", exportedLogFileName, exportedLogFolderName, true);
                        // The database copy is given the same exportedLogFolderName as the log
                        // file copy above.
                        DependencyService.Get<IFileSystem>().CopyFileToDocuments(EdataConstants.EDATA_OFFLINE_DB_PATH, EdataConstants.EDATA_OFFLINE_DB_NAME, exportedLogFolderName);
                        await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ExportSuccess);
                        // SendEmailWithAttachment is async void and is not awaited. IsLoading is
                        // cleared as soon as it reaches its first await, not when the email
                        // composer closes.
                        SendEmailWithAttachment(folderPath);
                        IsLoading = false;
                    }
                }
            });
        }
        #endregion
        #region Properties

        public DelegateCommand<SyncActionDetails> DeleteActionCommand { get; }

        public DelegateCommand ClearEdataLogsCommand { get; }

        public DelegateCommand ExportEdataLogsCommand { get; }

        /// <summary>
        /// PendingSyncActions
        /// </summary>
        private ObservableCollection<SyncActionDetails> mPendingSyncActions;
        /// <summary>
        /// Each of these properties raises PropertyChanged with a hard-coded name only when the
        /// whole value is replaced. Renaming a property therefore also needs its string changed,
        /// and changes inside a List property are not announced.
        /// </summary>
        public ObservableCollection<SyncActionDetails> PendingSyncActions
        {
            get { return mPendingSyncActions; }
            set
            {
                mPendingSyncActions = value;
                RaisePropertyChanged("PendingSyncActions");
            }
        }

        /// <summary>
        /// CompletedSyncActions
        /// </summary>
        private ObservableCollection<SyncActionDetails> mCompletedSyncActions;
        public ObservableCollection<SyncActionDetails> CompletedSyncActions
        {
            get { return mCompletedSyncActions; }
            set
            {
                mCompletedSyncActions = value;
                RaisePropertyChanged("CompletedSyncActions");
            }
        }

        /// <summary>
        /// CancelledSyncActions
        /// </summary>
        private ObservableCollection<SyncActionDetails> mCancelledSyncActions;
        public ObservableCollection<SyncActionDetails> CancelledSyncActions
        {
            get { return mCancelledSyncActions; }
            set
            {
                mCancelledSyncActions = value;
                RaisePropertyChanged("CancelledSyncActions");
            }
        }

        /// <summary>
        /// AllEdataSyncLogs
        /// </summary>
        private List<EdataLogEvent> mAllEdataSyncLogs;
        /// <summary>
        /// The export command reads this list, and LoadSyncActions fills it with every log event
        /// sorted newest first.
        /// </summary>
        public List<EdataLogEvent> AllEdataSyncLogs
        {
            get { return mAllEdataSyncLogs; }
            set
            {
                mAllEdataSyncLogs = value;
                RaisePropertyChanged("AllEdataSyncLogs");
            }
        }
        /// <summary>
        /// EdataLogs
        /// </summary>
        private ObservableCollection<EdataLog> mEdataLogs;
        public ObservableCollection<EdataLog> EdataLogs
        {
            get { return mEdataLogs; }
            set
            {
                mEdataLogs = value;
                RaisePropertyChanged("EdataLogs");
            }
        }

        /// <summary>
        /// OneDayEdataSyncLogs
        /// </summary>
        private List<EdataLogEvent> mOneDayEdataLogs;
        /// <summary>
        /// The backing field name differs from the property name, but the notification string
        /// matches the property.
        /// </summary>
        public List<EdataLogEvent> OneDayEdataSyncLogs
        {
            get { return mOneDayEdataLogs; }
            set
            {
                mOneDayEdataLogs = value;
                RaisePropertyChanged("OneDayEdataSyncLogs");
            }
        }

        /// <summary>
        /// IsLogsTabVisible
        /// </summary>
        private bool mIsLogsTabVisible;
        public bool IsLogsTabVisible
        {
            get { return mIsLogsTabVisible; }
            set
            {
                mIsLogsTabVisible = value;
                RaisePropertyChanged("IsLogsTabVisible");
            }
        }
        #endregion

        #region DataMembers
        private INavigationService mNavigationService;
        private IAppDiagnosticsService mAppDiagnostics;
        private ISyncActionRepository mSyncActionRepository;
        private ISitesRepository mSiteRepository;
        #endregion

        #region INavigationAware Methods
        /// <summary>
        /// On navigated from
        /// </summary>
        /// <param name="parameters"></param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// On naviagted to
        /// </summary>
        /// <param name="parameters"></param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // The flag is only ever set to true here and is never reset to false by this method.
            if (App.Instance.IsVisibleLogsTab)
            {
                IsLogsTabVisible = true;
            }
            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_PENDINGACTIONS_SCREEN);

            // IsLoading stays true until the end of LoadSyncActions. LoadSyncActions is async
            // void, so the started task completes at its first await and not when loading ends.
            IsLoading = true;
            Task.Factory.StartNew(() =>
            {
                LoadSyncActions();
            });
        }
        #endregion

        #region helpers
        /// <summary>
        /// Cancel sync action
        /// </summary>
        /// <param name="syncActionToCancel"></param>
        /// <returns></returns>
        private async Task CancelSyncAction(SyncActionDetails syncActionToCancel)
        {
            try
            {
                // A null argument throws here, and the catch below swallows it, so nothing is
                // cancelled.
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_CANCEL_ACTION_SELECTED, syncActionToCancel.SiteId);
                // The steps run in order, and any exception skips the rest silently. If the
                // repository cancel throws, the item stays in the list, the site is not updated
                // and no snackbar appears.
                await mSyncActionRepository.CancelSyncAction(syncActionToCancel.SyncActionId);
                if (PendingSyncActions != null)
                {
                    // The removed item is not added to CancelledSyncActions. That list only shows
                    // it after the next LoadSyncActions.
                    PendingSyncActions.Remove(syncActionToCancel);
                }

                var site = await mSiteRepository.GetSiteByIdAsync(syncActionToCancel.SiteId);

                if (site != null)
                {
                    // The site's own status is set to Cancelled and stamped with local time, which
                    // keeps it in step with the cancelled sync action. A missing site is skipped
                    // without error.
                    site.SyncStatus = SyncActionStatusType.Cancelled;
                    site.ModifiedOn = DateTime.Now;
                    await mSiteRepository.UpdateSiteEntity(site);
                }
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_SiteCancel);
            }
            catch (Exception)
            {
            }
        }

        private async void LoadSyncActions()
        {
            //Load All sync actions

            var pendingSyncActions = await mSyncActionRepository.GetAllPendingSyncActions();

            // A null result leaves the previously loaded collection in place. An empty result
            // replaces it with an empty collection.
            if (pendingSyncActions != null)
            {
                List<SyncActionDetails> pendingActionDetails = new List<SyncActionDetails>();

                foreach (EdataSyncActionEntity item in pendingSyncActions)
                {
                    // All dates are formatted with the en-GB culture, so the displayed text does
                    // not depend on the device culture. Cancelling is blocked for
                    // SaveMeasurementReading and SaveGeneralAnnotation actions, and for any
                    // InProgress action. For example, a SaveGeneralAnnotation action with any
                    // status gives false, while another action type with a non-InProgress status
                    // gives true.
                    pendingActionDetails.Add(new SyncActionDetails()
                    {
                        SyncActionId = item.EdataSyncActionId,
                        SiteId = item.SiteId,
                        SiteDisplayText = item.SiteDisplayText,
                        SyncMode = item.SyncMode,
                        SyncAction = item.SyncAction,
                        CreatedOn = item.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionStartedOn = item.StartDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = item.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = item.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = item.SyncAction == "SaveMeasurementReading" ? false
                                              : item.SyncAction == "SaveGeneralAnnotation" ? false
                                              : item.SyncStatus == SyncActionStatusType.InProgress ? false : true,
                        SyncStatus = item.SyncStatus
                    });
                }

                PendingSyncActions = new ObservableCollection<SyncActionDetails>(pendingActionDetails);
            }

            var completedSyncActions = await mSyncActionRepository.GetAllCompletedSyncActions();

            if (completedSyncActions != null)
            {
                List<SyncActionDetails> completedActionDetails = new List<SyncActionDetails>();

                foreach (EdataSyncActionEntity item in completedSyncActions)
                {
                    // SyncActionStartedOn comes from ModifiedOn here, whereas the pending list
                    // uses StartDate. SyncStatus is not copied for completed items.
                    completedActionDetails.Add(new SyncActionDetails()
                    {
                        SyncActionId = item.EdataSyncActionId,
                        SiteId = item.SiteId,
                        SiteDisplayText = item.SiteDisplayText,
                        SyncMode = item.SyncMode,
                        SyncAction = item.SyncAction,
                        CreatedOn = item.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = item.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionStartedOn = item.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = item.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = false
                    });
                }

                CompletedSyncActions = new ObservableCollection<SyncActionDetails>(completedActionDetails);
            }

            var cancelledSyncActions = await mSyncActionRepository.GetAllCancelledSyncActions();

            if (cancelledSyncActions != null)
            {
                List<SyncActionDetails> cancelledActionDetails = new List<SyncActionDetails>();

                foreach (EdataSyncActionEntity item in cancelledSyncActions)
                {
                    // Cancelled items get no SyncActionStartedOn and no SyncStatus.
                    // CanCancelSyncAction is always false, as it is for completed items.
                    cancelledActionDetails.Add(new SyncActionDetails()
                    {
                        SyncActionId = item.EdataSyncActionId,
                        SiteId = item.SiteId,
                        SiteDisplayText = item.SiteDisplayText,
                        SyncMode = item.SyncMode,
                        SyncAction = item.SyncAction,
                        CreatedOn = item.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = item.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = item.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = false
                    });
                }

                CancelledSyncActions = new ObservableCollection<SyncActionDetails>(cancelledActionDetails);
            }

            //Load Logs
            AllEdataSyncLogs = await EdataLogEventDBHelper.Instance.EdataLogEvents.OrderByDescending(t => t.Timestamp).ToListAsync();

            var tempOneDaySyncLogs = new List<EdataLogEvent>();
            if (AllEdataSyncLogs != null)
            {
                // The filter keeps entries strictly newer than now minus 24 hours. If it is now
                // 10:00, an entry from 10:30 the previous day is kept and one from 09:59 the
                // previous day is dropped.
                tempOneDaySyncLogs = AllEdataSyncLogs.Where(i => i.Timestamp > DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0))).ToList();
            }

            OneDayEdataSyncLogs = tempOneDaySyncLogs;

            // With no entries in the last day, EdataLogs is not reassigned and the previous tree
            // stays on screen.
            if (tempOneDaySyncLogs.Count > 0)
            {
                // The day key uses the current culture's abbreviated month name. The source list
                // is sorted newest first, and GroupBy keeps first-seen order, so days come out
                // newest first.
                var result = tempOneDaySyncLogs.GroupBy(x => x.Timestamp.ToString("dd-MMM")).ToDictionary(x => x.Key, x => x.ToList());

                ObservableCollection<EdataLog> newEdataLogs = new ObservableCollection<EdataLog>();
                if (result != null && result.Count > 0)
                {
                    foreach (var item in result)
                    {
                        EdataLog paraLog = new EdataLog(item.Key.ToString());

                        // Within a day, entries are grouped by hour label. For example, entries at
                        // 14:05 and 14:50 both land under "14:00", and hours also keep
                        // newest-first order.
                        var dateLogs = item.Value?.GroupBy(x => x.Timestamp.ToString("HH:00")).ToDictionary(x => x.Key, x => x.ToList());

                        if (dateLogs != null && dateLogs.Count > 0)
                        {
                            List<EdataLog> tremChildrenList = new List<EdataLog>();
                            foreach (var timeLog in dateLogs)
                            {
                                EdataLog childLog = new EdataLog(timeLog.Key);
                                foreach (var log in timeLog.Value)
                                {
                                    // Each leaf shows only the log message, without timestamp,
                                    // title or stack trace.
                                    childLog.Children.Add(new EdataLog(log.Message));
                                }
                                tremChildrenList.Add(childLog);
                            }
                            paraLog.Children = tremChildrenList;
                            newEdataLogs.Add(paraLog);
                        }
                    }
                }

                // EdataLogs is assigned on the main thread because LoadSyncActions runs on a
                // background task. The other properties in this method are set from that task.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (newEdataLogs != null && newEdataLogs.Count > 0)
                        EdataLogs = newEdataLogs;
                    else
                        EdataLogs = new ObservableCollection<EdataLog>();
                });
            }

            // IsLoading is cleared whether or not any collection or log tree was replaced.
            IsLoading = false;
        }

        private async void SendEmailWithAttachment(string folderPath)
        {
            // The zip file is created next to the folder, using the folder path with ".zip" added.
            string zipPath = folderPath + ".zip";
            try
            {
                // Passing false for includeBaseDirectory puts the folder's files at the root of
                // the zip. The folder is deleted only after zipping succeeds, and any failure in
                // either step is swallowed.
                ZipFile.CreateFromDirectory(folderPath, zipPath, CompressionLevel.Fastest, false);
                DependencyService.Get<IFileSystem>().DeleteFolder(folderPath);
            }
            catch (Exception) { }
            try
            {
                FileInfo textfile = new FileInfo(zipPath);

                // Whether an email is composed depends only on the zip existing. A failed zip
                // skips the email without any message, while a zip created before a failed delete
                // is still sent.
                if (textfile.Exists)
                {
                    var message = new EmailMessage
                    {
                        To = { EdataConstants.EMAIL_ATTACHMENT_TO_ADDRESS },
                        Subject = SUBJECT,
                        Body = MAILBODY,
                        Attachments = { new EmailAttachment(zipPath) }
                    };
                    await Email.ComposeAsync(message);
                }
            }
            catch (FeatureNotSupportedException)
            {
                App.Instance.DisplayAlert(AppResources.dlgAlert_Body_FailedEmailAttachment, AppResources.dlgAlert_Option_OK, null);
            }
            catch (Exception ex)
            {
                // Other failures show the generic export alert text followed by the exception
                // message.
                App.Instance.DisplayAlert(AppResources.dlgAlert_Body_ExceptionForExporting + ex.Message, AppResources.dlgAlert_Option_OK, null);
            }
        }
        #endregion
    }
}
