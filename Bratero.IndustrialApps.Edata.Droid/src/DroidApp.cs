/*
 * Android subclass of the shared App that connects autosync to the platform sync framework.
 * InitAutosync registers an account and enables periodic and automatic syncing for the
 * content-provider authority. TriggerAutosync requests an immediate sync through the same account,
 * so InitAutosync must run first to set syncAccount.
 */
using Android.Accounts;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Bratero.IndustrialApps.Edata.Droid
{
    class DroidApp : App
    {
        private FormsAppCompatActivity mainActivity;
        private Account syncAccount;

        public DroidApp(FormsAppCompatActivity mainFormsActivity)
        {
            mainActivity = mainFormsActivity;
        }

        public override void InitAutosync()
        {
            syncAccount = CreateSyncAccount();

            //ensure syncAccount is Periodically synced.
            ContentResolver.AddPeriodicSync(
                     syncAccount,
                     AUTOSYNC_AUTHORITY,
                     Bundle.Empty,
                     SYNC_INTERVAL);

            // 1 marks the account as syncable for this authority, and SetSyncAutomatically lets
            // the system start syncs by itself.
            ContentResolver.SetIsSyncable(syncAccount, AUTOSYNC_AUTHORITY, 1);
            ContentResolver.SetSyncAutomatically(syncAccount, AUTOSYNC_AUTHORITY, true);
            
        }

        private const string AUTOSYNC_AUTHORITY = "com.bratero.envisionapps.manualdataentry.droid.autosync.SyncContentProvider";
        private const string AUTOSYNC_ACCOUNT_TYPE = "tenant.example";
        private const string AUTOSYNC_DEFAULT_ACCOUNT = "MDEAutoSyncAccount";
        /// <summary>
        /// AddPeriodicSync takes seconds, so the minute value is multiplied by 60; a value of 15
        /// gives 900.
        /// </summary>
        public static long SYNC_INTERVAL = AUTO_SYNC_INTERVAL_IN_MINUTES * 60L; 

        public override void TriggerAutosync()
        {
            var bundle = new Bundle();
            // These keys match ContentResolver's force and expedited sync extras, which ask that
            // this one request run soon and skip the usual sync settings.
            bundle.PutBoolean("force", true);
            bundle.PutBoolean("expedited", true);

            ContentResolver.RequestSync(syncAccount, AUTOSYNC_AUTHORITY, bundle);
        }

        private Account CreateSyncAccount()
        {
            // The account is named after the logged-in user's email, or after the default name
            // when none is set. AddAccountExplicitly's result is ignored, so an account that
            // already exists is used again by its name and type.
            var account = new Account(App.LoggedInUserEmailId ?? AUTOSYNC_DEFAULT_ACCOUNT, AUTOSYNC_ACCOUNT_TYPE);
            var accountManager = (AccountManager)mainActivity.GetSystemService(Android.Content.Context.AccountService);
            accountManager.AddAccountExplicitly(account, null, null);
            return account;
        }

    }
}
