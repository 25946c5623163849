using Android.Content;
using Android.Database;
using Android.Net;

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    /// <summary>
    /// This authority must match AUTOSYNC_AUTHORITY in AutoSync and the sync adapter XML, or syncs
    /// are never scheduled.
    /// </summary>
    [ContentProvider(new[] { "com.bratero.envisionapps.manualdataentry.droid.autosync.SyncContentProvider" },
      Name = "bratero.envisionapps.manualdataentry.droid.autosync.SyncContentProvider",
      Exported = false,
      Syncable = true)]
    class SyncContentProvider : ContentProvider
    {
		/// <summary>We don't actually have a content provider, but we need to provider static method to satisfy
		/// Android framework.</summary>
		/// <returns>Success.</returns>
		public override bool OnCreate()
		{
			// A provider with no data; returning true only lets the framework load it.
			return true;
		}

		public override string GetType(Android.Net.Uri uri)
        {
			// We don't actually have a content provider, but we need to provider static method to satisfy Android framework.
			return string.Empty;
        }

		public override ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
			// We don't actually have a content provider, but we need to provider static method to satisfy Android framework.
			return null;
		}

		public override Uri Insert(Uri uri, ContentValues values)
        {
			// We don't actually have a content provider, but we need to provider static method to satisfy Android framework.
			return null;
		}

		public override int Delete(Uri uri, string selection, string[] selectionArgs)
        {
			// We don't actually have a content provider, but we need to provider static method to satisfy Android framework.
			return 0;
		}

		public override int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs)
        {
			// We don't actually have a content provider, but we need to provider static method to satisfy Android framework.
			return 0;
		}
	}
}
