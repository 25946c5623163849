/*
 * Backs the pending actions page. Each navigation to the page starts a background load. The load
 * maps pending, completed and cancelled sync actions from the repository into display rows and
 * reads every stored log event, newest first. It then builds a day-then-hour tree from the last 24
 * hours of those events. The commands let the user cancel a pending action, which also marks its
 * site Cancelled, clear the log store, or export. Export writes every log event and a copy of the
 * offline database into a timestamped folder, zips it and attaches the zip to a composed email.
 * Clear and export read what the last load stored, not the database directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prism.Commands;
using Prism.Navigation;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class PendingActionsPageViewModel : ViewModelBase, INavigationAware
    {
        private INavigationService mNavigationService;
        private EdataAppDiagnosticServices mAppDiagnostics;
        /// <summary>
        /// Each of the three action collections is replaced with a new instance on every load
        /// rather than cleared and refilled, so the setter's change notification is what makes the
        /// view rebind.
        /// </summary>
        private ObservableCollection<SyncActionDetails> mPendingSyncActions;
        private ObservableCollection<SyncActionDetails> mCompletedSyncActions;
        private ObservableCollection<SyncActionDetails> mCancelledSyncActions;
        private ObservableCollection<EdataLog> mEdataLogs;
        /// <summary>
        /// Holds only the events newer than 24 hours before the load ran; EdataLogs is built from
        /// this list, while export uses mAllEdataSyncLogs.
        /// </summary>
        private List<EdataLogEvent> mOneDayEdataLogs;
        private List<EdataLogEvent> mAllEdataSyncLogs;
        /// <summary>
        /// Only OnNavigatedTo sets this, and only ever to true.
        /// </summary>
        private bool mIsLogsTabVisible;
        private ISyncActionRepository mSyncActionRepository;
        private ISitesRepository mSiteRepository;
        private const string SUBJECT = "NEW Velrirel E-data Logs - For support team";
        private const string MAILBODY = "Hi Support team,\u00A0Attached the logs and required files for your reference to support.";
        public DelegateCommand<SyncActionDetails> DeleteActionCommand { get; }

        public DelegateCommand ClearEdataLogsCommand { get; }

        public DelegateCommand ExportEdataLogsCommand { get; }

        public ObservableCollection<SyncActionDetails> PendingSyncActions
        {
            get
            {
                return mPendingSyncActions;
            }
            set
            {
                mPendingSyncActions = value;
                RaisePropertyChanged(nameof(PendingSyncActions));
            }
        }

        public ObservableCollection<SyncActionDetails> CompletedSyncActions
        {
            get
            {
                return mCompletedSyncActions;
            }
            set
            {
                mCompletedSyncActions = value;
                RaisePropertyChanged(nameof(CompletedSyncActions));
            }
        }

        public ObservableCollection<SyncActionDetails> CancelledSyncActions
        {
            get
            {
                return mCancelledSyncActions;
            }
            set
            {
                mCancelledSyncActions = value;
                RaisePropertyChanged(nameof(CancelledSyncActions));
            }
        }

        public List<EdataLogEvent> AllEdataSyncLogs
        {
            get
            {
                return mAllEdataSyncLogs;
            }
            set
            {
                mAllEdataSyncLogs = value;
                RaisePropertyChanged(nameof(AllEdataSyncLogs));
            }
        }

        public ObservableCollection<EdataLog> EdataLogs
        {
            get
            {
                return mEdataLogs;
            }
            set
            {
                mEdataLogs = value;
                RaisePropertyChanged(nameof(EdataLogs));
            }
        }

        public List<EdataLogEvent> OneDayEdataSyncLogs
        {
            get
            {
                return mOneDayEdataLogs;
            }
            set
            {
                mOneDayEdataLogs = value;
                RaisePropertyChanged(nameof(OneDayEdataSyncLogs));
            }
        }

        public bool IsLogsTabVisible
        {
            get
            {
                return mIsLogsTabVisible;
            }
            set
            {
                mIsLogsTabVisible = value;
                RaisePropertyChanged(nameof(IsLogsTabVisible));
            }
        }

        public PendingActionsPageViewModel(INavigationService navService, EdataAppDiagnosticServices appDiagnosticsService, ISyncActionRepository syncActionRepository, ISitesRepository siteRepository) : base(navService, appDiagnosticsService)
        {
            this.mNavigationService = navService;
            this.mAppDiagnostics = appDiagnosticsService;
            this.mSyncActionRepository = syncActionRepository;
            this.mSiteRepository = siteRepository;
            Title = "Pending Actions";

            // Cancels the action bound to the tapped row; the command itself does not look at
            // CanCancelSyncAction.
            DeleteActionCommand = new DelegateCommand<SyncActionDetails>(async (syncAction) =>
           {
               await CancelSyncAction(syncAction);
           });

            // When ClearEdataLogsCommand is triggered then DeleteAllAsync method is called.
            ClearEdataLogsCommand = new DelegateCommand(async () =>
            {
                // Only the stored events are removed; AllEdataSyncLogs, OneDayEdataSyncLogs and
                // EdataLogs keep their old contents until the next load, so an export right after
                // clearing still writes the previous events.
                await EdataLogEventDBHelper.Instance.DeleteAllAsync<EdataLogEvent>();
            });

            // When export button clicked then the EdataLogs is exported into the Downloads folder in the device.
            ExportEdataLogsCommand = new DelegateCommand(async () =>
            {
                // IsLoading stays true across the permission prompt and is reset at the end
                // whether or not anything was exported.
                IsLoading = true;

                // Check if I have a permission to store the file in the Downloads folder
                var storageStatus = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

                // Any status other than Granted triggers one request; the result is copied back
                // only when it is Granted, so a denied answer leaves the original status in place.
                if (storageStatus != PermissionStatus.Granted)
                {
                    if (PermissionStatus.Granted.Equals(await Permissions.RequestAsync<Permissions.StorageWrite>()))
                    {
                        storageStatus = PermissionStatus.Granted;
                    }
                }

                // Export Edata Pending Action logs
                if (storageStatus == PermissionStatus.Granted || (DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major >= 13))
                {
                    // Export goes ahead when write permission is granted or, whatever its status,
                    // on Android with a major version of 13 or higher. With no loaded events
                    // nothing is written and no message is shown.
                    if (AllEdataSyncLogs != null && AllEdataSyncLogs.Any())
                    {
                        // The file work is queued to the main thread and not awaited, so the
                        // success snack bar and IsLoading = false can run before the files are
                        // written or the email composer opens.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // The yyyyMMddHHmmss stamp is 14 digits, so each export gets a folder
                            // named EdataLogs followed by those digits and a text file of that
                            // name plus .txt; two exports in the same second share the name.
                            string folderName = "EdataLogs" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            string filename = folderName + ".txt";

                            foreach (var edataLogEvent in AllEdataSyncLogs)
                            {
                                // Each event becomes one line of timestamp, message and title
                                // joined by ' - ', in the newest-first order of AllEdataSyncLogs;
                                // a non-empty stack trace is written as the following line.
                                string logMessage = edataLogEvent.Timestamp.ToString() + " - " + edataLogEvent.Message + " - " + edataLogEvent.Title + Environment.NewLine;
                                DependencyService.Get<IFileStore>().LogCameraParams("EdataLogs", filename, logMessage);

                                if (!string.IsNullOrEmpty(edataLogEvent.ExceptionStackTrace))
                                {
                                    DependencyService.Get<IFileStore>().LogCameraParams("EdataLogs", filename, edataLogEvent.ExceptionStackTrace + Environment.NewLine);
                                }
                            }


                            // The returned path is the folder that SendEmailWithAttachment zips,
                            // so the database copy on the next line goes into the same folderName
                            // before the zip is made.
                            string edataLogFolderPath = DependencyService.Get<IFileStore>().CopyFileToFolder("EdataLogs", filename, folderName, true);
                            DependencyService.Get<IFileStore>().CopyFileToDocuments(EdataConstants.EDATA_OFFLINE_DB_PATH, EdataConstants.EDATA_OFFLINE_DB_NAME, folderName);
                            // Runs last because it zips and then deletes the folder that the two
                            // copies above fill.
                            SendEmailWithAttachment(edataLogFolderPath);
                        });

                        // Display Snack bar message on successful export logs
                        await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_ExportSuccess, SnackBarCategoryType.Success);
                    }
                }

                IsLoading = false;
            });
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Never set back to false here, so once App.Instance.IsVisibleLogsTab has been true
            // the tab stays visible for the life of this view model.
            if (App.Instance.IsVisibleLogsTab == true)
            {
                IsLogsTabVisible = true;
            }

            // Reported on every visit to the page, not only the first.
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_PENDINGACTIONS_SCREEN, 1);

            // The task started here is not awaited, so navigation completes before data arrives;
            // LoadSyncActions clears IsLoading itself once its lists are built.
            IsLoading = true;
            Task.Factory.StartNew(() =>
            {
                LoadSyncActions();
            });
        }

        /// <summary>
        /// Steps run in order: repository cancel, removal of the row from PendingSyncActions,
        /// marking the site Cancelled with a fresh ModifiedOn, then the success snack bar. An
        /// exception at any step stops the rest and is swallowed. For example, a failed site lookup
        /// leaves the action cancelled and the row removed but shows no snack bar.
        /// </summary>
        private async Task CancelSyncAction(SyncActionDetails syncActionToCancel)
        {
            try
            {
                mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_CANCEL_ACTION_SELECTED, syncActionToCancel.SiteId);

                await mSyncActionRepository.CancelSyncAction(syncActionToCancel.SyncActionId);

                if (PendingSyncActions != null)
                {
                    // Removing from the bound collection drops the row in place, so the page does
                    // not need a reload.
                    PendingSyncActions.Remove(syncActionToCancel);
                }

                var syncSiteDetails = await mSiteRepository.GetSiteByIdAsync(syncActionToCancel.SiteId);
                // A missing site is skipped; the action itself has already been cancelled.
                if (syncSiteDetails != null)
                {
                    syncSiteDetails.SyncStatus = SyncActionStatusType.Cancelled;
                    syncSiteDetails.ModifiedOn = DateTime.Now;
                    await mSiteRepository.UpdateSiteEntity(syncSiteDetails);
                }

                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_SiteCancel, SnackBarCategoryType.Success);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Started on the thread pool by OnNavigatedTo. Each repository result is mapped only when
        /// non-null; a null result leaves that collection as the previous load left it. Dates use
        /// EDATA_UI_DATETIME_FORMAT under en-GB, so row text does not follow the device culture.
        /// </summary>
        private async void LoadSyncActions()
        {
            var pendingSyncActions = await mSyncActionRepository.GetAllPendingSyncActions();

            if (pendingSyncActions != null)
            {
                var newPendingActions = new List<SyncActionDetails>();
                foreach (var pendingSyncAction in pendingSyncActions)
                {
                    // CanCancelSyncAction is false for SaveMeasurementReading and
                    // SaveGeneralAnnotation actions and for anything already InProgress. A pending
                    // action of any other kind and status gets true, so only those rows are
                    // cancellable.
                    newPendingActions.Add(new SyncActionDetails
                    {
                        SyncActionId = pendingSyncAction.EdataSyncActionId,
                        SiteId = pendingSyncAction.SiteId,
                        SiteDisplayText = pendingSyncAction.SiteDisplayText,
                        SyncMode = pendingSyncAction.SyncMode,
                        SyncAction = pendingSyncAction.SyncAction,
                        CreatedOn = pendingSyncAction.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionStartedOn = pendingSyncAction.StartDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = pendingSyncAction.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = pendingSyncAction.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = !(pendingSyncAction.SyncAction == "SaveMeasurementReading" || pendingSyncAction.SyncAction == "SaveGeneralAnnotation" || pendingSyncAction.SyncStatus == SyncActionStatusType.InProgress),
                        SyncStatus = pendingSyncAction.SyncStatus,
                    });
                }

                PendingSyncActions = new ObservableCollection<SyncActionDetails>(newPendingActions);
            }

            var completedSyncActions = await mSyncActionRepository.GetAllCompletedSyncActions();
            if (completedSyncActions != null)
            {
                var completedActions = new List<SyncActionDetails>();

                foreach (var completedSyncAction in completedSyncActions)
                {
                    // Completed rows are never cancellable, and their started text is taken from
                    // ModifiedOn, so it matches the modified text.
                    completedActions.Add(new SyncActionDetails
                    {
                        SyncActionId = completedSyncAction.EdataSyncActionId,
                        SiteId = completedSyncAction.SiteId,
                        SiteDisplayText = completedSyncAction.SiteDisplayText,
                        SyncMode = completedSyncAction.SyncMode,
                        SyncAction = completedSyncAction.SyncAction,
                        CreatedOn = completedSyncAction.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = completedSyncAction.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionStartedOn = completedSyncAction.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = completedSyncAction.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = false,
                    });
                }

                CompletedSyncActions = new ObservableCollection<SyncActionDetails>(completedActions);
            }

            var cancelledSyncActions = await mSyncActionRepository.GetAllCancelledSyncActions();
            if (cancelledSyncActions != null)
            {
                var cancelledActions = new List<SyncActionDetails>();

                foreach (var cancelledSyncAction in cancelledSyncActions)
                {
                    // Cancelled rows set neither SyncActionStartedOn nor SyncStatus, so those keep
                    // the defaults of SyncActionDetails.
                    cancelledActions.Add(new SyncActionDetails
                    {
                        SyncActionId = cancelledSyncAction.EdataSyncActionId,
                        SiteId = cancelledSyncAction.SiteId,
                        SiteDisplayText = cancelledSyncAction.SiteDisplayText,
                        SyncMode = cancelledSyncAction.SyncMode,
                        SyncAction = cancelledSyncAction.SyncAction,
                        CreatedOn = cancelledSyncAction.CreatedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionModifiedOn = cancelledSyncAction.ModifiedOn.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        SyncActionCompletedOn = cancelledSyncAction.EndDate.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")),
                        CanCancelSyncAction = false,
                    });
                }

                CancelledSyncActions = new ObservableCollection<SyncActionDetails>(cancelledActions);
            }

            // Get all Edata logs from the Edata Local db
            var edataLogEvents = await EdataLogEventDBHelper.Instance.EdataLogEvents.OrderByDescending(t => t.Timestamp).ToListAsync();

            // Assign all sync logs into a variable
            AllEdataSyncLogs = edataLogEvents;

            List<EdataLogEvent> oneDayLogs = new List<EdataLogEvent>();

            // The cutoff is now minus one day, recomputed for each event and compared strictly, so
            // an event exactly 24 hours old is excluded.
            if (AllEdataSyncLogs != null)
            {
                // filter for all sync logs from last 24 hours
                oneDayLogs = AllEdataSyncLogs.Where(i => i.Timestamp > DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0))).ToList();
            }

            // Assigned even when empty, but EdataLogs below is rebuilt only when this list has
            // entries, so with no recent events the tree from an earlier load stays shown.
            OneDayEdataSyncLogs = oneDayLogs;

            if (oneDayLogs.Count > 0)
            {
                // Day keys are a two-digit day and the current culture's abbreviated month, and
                // hour keys truncate to the hour; an event at 14:37 lands under hour '14:00'. The
                // input is newest first and GroupBy keeps first-appearance order, so groups form
                // newest first. A 24-hour window spans at most two day keys.
                var groupedDayLogs = oneDayLogs.GroupBy(x => x.Timestamp.ToString("dd-MMM")).ToDictionary(x => x.Key, x => x.ToList());

                // Edata logs with date as Key(GroupBy within the Date Key)
                ObservableCollection<EdataLog> newEdataLogs = new ObservableCollection<EdataLog>();

                if (groupedDayLogs != null && groupedDayLogs.Count > 0)
                {
                    foreach (var item in groupedDayLogs)
                    {
                        EdataLog edataLog = new EdataLog(item.Key.ToString());

                        var groupedHourLogs = item.Value.GroupBy(x => x.Timestamp.ToString("HH:00")).ToDictionary(x => x.Key, x => x.ToList());

                        if (groupedHourLogs != null && groupedHourLogs.Count > 0)
                        {
                            List<EdataLog> children = new List<EdataLog>();

                            foreach (var hourItem in groupedHourLogs)
                            {
                                EdataLog edataHourLog = new EdataLog(hourItem.Key.ToString());

                                foreach (var hourLogsItem in hourItem.Value)
                                {
                                    // Leaf nodes carry only the event message; title, timestamp
                                    // and stack trace are not kept in the tree.
                                    edataHourLog.Children.Add(new EdataLog(hourLogsItem.Message));
                                }

                                children.Add(edataHourLog);
                            }

                            edataLog.Children = children;

                            newEdataLogs.Add(edataLog);
                        }
                    }
                }

                // The finished tree is assigned on the main thread because EdataLogs is bound to
                // the view; the else branch covers a grouping that produced no day node.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (newEdataLogs != null && newEdataLogs.Count > 0)
                    {
                        EdataLogs = newEdataLogs;
                    }
                    else
                    {
                        EdataLogs = new ObservableCollection<EdataLog>();
                    }
                });
            }

            // Cleared here because no caller awaits this load.
            IsLoading = false;
        }

        /// <summary>
        /// Zips the export folder into a sibling file at the same path plus .zip, with the folder's
        /// contents at the archive root, then deletes the folder so only the zip remains. A failure
        /// while zipping or deleting is swallowed. The Exists check then decides whether an email
        /// is composed, so with no zip file present the export ends with no email and no alert.
        /// </summary>
        private async void SendEmailWithAttachment(string folderPath)
        {
            
          string zipFilePath = folderPath + ".zip";
          try
          {
              ZipFile.CreateFromDirectory(folderPath, zipFilePath, CompressionLevel.Fastest, false);
              DependencyService.Get<IFileStore>().DeleteFolder(folderPath);
          }
          catch(Exception) { }
          

          try
          {
              FileInfo zipFile = new FileInfo(zipFilePath);
              if(zipFile.Exists)
              {
                  // The recipient comes from EdataConstants; Email.ComposeAsync opens the device's
                  // mail composer with the zip attached rather than sending it.
                  var message = new EmailMessage
                  {
                      To = { EdataConstants.EMAIL_ATTACHMENT_TO_ADDRESS },
                      Subject = SUBJECT,
                      Body = MAILBODY,
                  };

                  // Add the file attachment
                  message.Attachments.Add(new EmailAttachment(zipFilePath));

                  // Compose and send the email with the attachment
                  await Email.ComposeAsync(message);
              }
          }
          catch (FeatureNotSupportedException)
          {
              // Email is not supported on this device
              App.Instance.DisplayAlert(AppResources.dlgAlert_Body_FailedEmailAttachment, AppResources.dlgAlert_Option_OK,null);
          }
          catch (Exception ex)
          {
              // Some other exception occurred
              App.Instance.DisplayAlert(AppResources.dlgAlert_Body_ExceptionForExporting + ex.Message, AppResources.dlgAlert_Option_OK,null);
          }
        }
    }
}
