/*
 * Connects the Android sync framework to app code. Each sync the framework delivers to
 * OnPerformSync just runs the static SyncAction, so one delegate serves every adapter instance.
 */
using System;
using Android.Accounts;
using Android.Content;
using Android.OS;
using Android.Provider;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class SyncAdapter : AbstractThreadedSyncAdapter
    {
        ContentResolver mContentResolver;
        public static Action SyncAction { get; set; }

        public SyncAdapter(Context context, bool autoInitialize)
            : base(context, autoInitialize)
        {
            mContentResolver = context.ContentResolver;
        }

        public SyncAdapter(Context context, bool autoInitialize, bool allowParallelSyncs)
            : base(context, autoInitialize, allowParallelSyncs)
        {
            mContentResolver = context.ContentResolver;
        }

        public async override void OnPerformSync(Account account, Bundle extras, string authority, ContentProviderClient provider, SyncResult syncResult)
        {
            // Does nothing when no action is set. The account, extras, authority and syncResult
            // are not passed on, so the framework receives no sync statistics.
            SyncAction?.Invoke();
        }
    }
}
