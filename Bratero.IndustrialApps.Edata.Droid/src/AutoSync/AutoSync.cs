/*
 * Hooks the app into Android's account-based sync framework. Register creates the sync account,
 * schedules a periodic sync for the provider authority, marks the account syncable with automatic
 * sync on, and can request an immediate run. SetContainer must be called before Register, because
 * CreateSyncAccount gets the AccountManager from the stored activity. SyncNow and the trigger
 * option use the account stored by Register. SyncAction is only a pass-through to the static
 * SyncAdapter.SyncAction, so every instance shares one callback.
 */
using System;
using System.Diagnostics;
using Android.Accounts;
using Android.Content;
using Android.Provider;
using Bratero.IndustrialApps.Edata.Dependencies;
using static Android.Provider.UserDictionary;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.Edata.Droid.AutoSync.AutoSync))]

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
	public class AutoSync : IAutoSync
    {
		/// <summary>
		/// Authority passed to every ContentResolver sync call here; it is the same string listed
		/// in SyncContentProvider's ContentProvider attribute.
		/// </summary>
		private const string AUTOSYNC_AUTHORITY = "com.bratero.envisionapps.manualdataentry.droid.autosync.SyncContentProvider";
		/// <summary>
		/// Account type given to every Account this class creates.
		/// </summary>
		private const string AUTOSYNC_ACCOUNT_TYPE = "velrirel.microsoftonline.com";
		/// <summary>
		/// Account name used when Register or CreateSyncAccount receives a null name.
		/// </summary>
		private const string AUTOSYNC_DEFAULT_ACCOUNT = "BRATERO_AutoSyncAccount";

		/// <summary>
		/// Set to true by CreateSyncAccount and never reset here, so IsSyncEnabled reports whether
		/// an account was ever created.
		/// </summary>
		private bool mSyncEnabled;
        private Account mSyncAccount;

		/// <summary>
		/// Static, so all instances share the one activity that SetContainer last stored.
		/// </summary>
		private static Xamarin.Forms.Platform.Android.FormsAppCompatActivity MainContainer { get; set; }

        /// <summary>
        /// No state of its own: reads and writes the static callback that SyncAdapter.OnPerformSync
        /// runs in place of the normal sync.
        /// </summary>
        public Action SyncAction
        {
            get => SyncAdapter.SyncAction;
            set => SyncAdapter.SyncAction = value;
        }
  
        public bool IsSyncEnabled() => mSyncEnabled;

		/// <summary>Registers autosync service to local sync service framework.</summary>
		/// <param name="syncIntervalInMinutes">Interval for autosync check and execution.</param>
		/// <param name="syncAccountName">Autosync Account Name provided by Java Object.</param>
		/// <param name="isTriggerAfterRegistration">Trigger Autosync after being Registered.</param>
		public void Register(uint syncIntervalInMinutes = 60, string syncAccountName = default(string), bool isTriggerAfterRegistration = default(bool))
        {
			// Stored for TriggerAutosync, which requests the sync against this account.
			this.mSyncAccount = CreateSyncAccount(syncAccountName);

			// The interval is given in seconds, so the default 60 minutes becomes 3600. The uint
			// product wraps for intervals above about 71.5 million minutes.
			ContentResolver.AddPeriodicSync(this.mSyncAccount, AUTOSYNC_AUTHORITY, Android.OS.Bundle.Empty, syncIntervalInMinutes * 60);

            // A value of 1 marks this account and authority as syncable.
            ContentResolver.SetIsSyncable(this.mSyncAccount, AUTOSYNC_AUTHORITY, 1);

            // Lets the framework start syncs on its own, including the periodic one above.
            ContentResolver.SetSyncAutomatically(this.mSyncAccount, AUTOSYNC_AUTHORITY, true);

            // Triggering Autosync after being Registered
            if (isTriggerAfterRegistration)
            {
                this.TriggerAutosync();
            }
        }

        /// <summary>Triggers the autosync immediately.</summary>
        public void SyncNow()
        {
			this.TriggerAutosync();
        }

		/// <summary>
		/// Set the container Context Activity.
		/// </summary>
		/// <param name="container">Current MainActivity.</param>
		public static void SetContainer(Xamarin.Forms.Platform.Android.FormsAppCompatActivity container)
		{
			MainContainer = container;
		}

        /// <summary>Creates the sync account.</summary>
        /// <param name="syncAccountName">Autosync Account Name provided by Java Object.</param>
        /// <returns>Created account.</returns>
        public Account CreateSyncAccount(string syncAccountName)
        {
            // A null name falls back to the default account name. An empty string is not treated
            // as null.
            Account newAccount = new Account(syncAccountName ?? AUTOSYNC_DEFAULT_ACCOUNT, AUTOSYNC_ACCOUNT_TYPE);

			// Throws NullReferenceException if SetContainer has not been called yet.
			var accountManager = (AccountManager)MainContainer.GetSystemService(Context.AccountService);

            // Null password and user data. The boolean result is ignored, so an account that
            // already exists still yields a usable Account object.
            accountManager.AddAccountExplicitly(newAccount, null, null);

            // Set whether or not AddAccountExplicitly actually added the account.
            this.mSyncEnabled = true;

            return newAccount;
        }

		/// <summary>Triggers the autosync.</summary>
		private void TriggerAutosync()
        {
            try
            {
                Android.OS.Bundle authenticationOptions = new Android.OS.Bundle();
                // "force" and "expedited" are ContentResolver's sync extras keys. They ask the
                // framework to run this sync now instead of waiting for its schedule.
                authenticationOptions.PutBoolean("force", true);
                authenticationOptions.PutBoolean("expedited", true);

                // Uses the account from the last Register. It reaches SyncAdapter.OnPerformSync
                // through SyncService.
                ContentResolver.RequestSync(this.mSyncAccount, AUTOSYNC_AUTHORITY, authenticationOptions);
            }
            catch (Exception ex)
            {
                // Failures go only to debug output. Register and SyncNow give callers no sign of
                // them.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
