/*
 * Exposes the sync adapter to Android's sync framework as a bound service. All service instances
 * in the process share one static SyncAdapter, created on the first OnCreate, and OnBind hands out
 * its binder.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    [Service(Name = "bratero.envisionapps.manualdataentry.droid.autosync.SyncService",
      Exported = false)]
    [IntentFilter(new[] { "android.content.SyncAdapter" })]
    [MetaData("android.content.SyncAdapter", Resource = "@xml/syncadapter")]
    public class SyncService : Service
    {
        // Static so repeated service creation reuses one adapter and does not build a new one.
        private static SyncAdapter _syncAdapter = null;
        private static readonly object _syncAdapterLock = new object();

        public override void OnCreate()
        {
            base.OnCreate();
            // The lock and null check make sure only one adapter is ever constructed.
            lock (_syncAdapterLock)
            {
                if (_syncAdapter == null)
                {
                    // ApplicationContext outlives this service instance, which suits a static
                    // adapter. The constructor used here is the one that stores AppContext for
                    // notifications.
                    _syncAdapter = new SyncAdapter(ApplicationContext, true);
                }
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            // Relies on OnCreate having run first. The framework calls OnPerformSync through this
            // binder.
            return _syncAdapter.SyncAdapterBinder;
        }
    }
}
