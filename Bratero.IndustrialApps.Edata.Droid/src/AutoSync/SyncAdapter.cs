/*
 * Runs the app's data sync when Android's sync framework calls OnPerformSync. If the static
 * SyncAction is set, only that callback runs. Otherwise, the adapter points the shared offline
 * database path at the app's personal folder, prepares its tables, runs
 * App.SyncModel.DoSynchronize, and can then post a notification.
 */
using System;
using System.Diagnostics;
using System.IO;
using Android.Accounts;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using AndroidX.Core.App;
using Bratero.IndustrialApps.Edata.Helpers;

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    public class SyncAdapter : AbstractThreadedSyncAdapter
    {
		/// <summary>
		/// Stored but not read anywhere in this class.
		/// </summary>
		private ContentResolver mContentResolver;

		/// <summary>
		/// Used by SendNotification. Only the two-argument constructor sets it, and SyncService
		/// uses that constructor.
		/// </summary>
		public Context AppContext;

        /// <summary>
        /// Static and shared with AutoSync.SyncAction. When set, it replaces the whole database
        /// sync.
        /// </summary>
        public static Action SyncAction { get; set; }


        public SyncAdapter(Context context, bool autoInitialize) : base(context, autoInitialize)
        {
            AppContext = context;
            mContentResolver = context.ContentResolver;
        }

        public SyncAdapter(Context context, bool autoInitialize, bool allowParallelSyncs) : base(context, autoInitialize, allowParallelSyncs)
        {
            mContentResolver = context.ContentResolver;
        }

        /// <summary>
        /// async void: the framework treats the sync as done once this method returns, which
        /// happens at the first unfinished await, not when DoSynchronize completes. Errors thrown
        /// after that point are still caught here.
        /// </summary>
        public async override void OnPerformSync(Account account, Bundle extras, string authority, ContentProviderClient provider, SyncResult syncResult)
        {
            try
            {
                // The return skips the database setup, the model sync and the notification.
                if (SyncAction != null)
                {
                    SyncAction();
                    return;
                }
                // Must run before DoSynchronize so the offline path and tables exist first.
                InitializeOfflineDB();
                {
                    await App.SyncModel.DoSynchronize(true);

                    // The notification is posted only after DoSynchronize finishes, and only when
                    // the app setting allows it.
                    if (App.EnableDisableSyncNotifications)
                    {
                        SendNotification("Sync", "Sync Initiated...");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void InitializeOfflineDB()
        {
            // The Personal special folder resolves to app-private storage, not the public
            // directories FileSystem uses.
            string databasePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            databasePath = Path.Combine(databasePath, EdataConstants.EDATA_OFFLINE_DB_NAME);

            // Written to a shared static, so other code using EdataConstants reads the same
            // database path.
            EdataConstants.EDATA_OFFLINE_DB_PATH = databasePath;

            // Initialize/Create Offline Tables before Sync Action
            SQLiteHelper.InitializeOfflineDB(databasePath);
        }

        private void SendNotification(string title, string message)
        {
			var intent = new Intent(this.AppContext, typeof(MainActivity));
            // Posted on notification channel "1000", with high priority, public visibility, and
            // default sound and vibration.
            var builder = new NotificationCompat.Builder(this.AppContext, "1000")
                .SetSmallIcon(2131165353)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                .SetAutoCancel(true)
                .SetPriority(NotificationCompat.PriorityHigh)
                .SetVisibility(NotificationCompat.VisibilityPublic)
                .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate));
            var notificationManager = (NotificationManager)AppContext.GetSystemService(Context.NotificationService);
            // Id 0 is reused, so each sync notification replaces the one before it.
            notificationManager.Notify(0, builder.Build());
        }
    }

}
