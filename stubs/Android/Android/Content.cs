// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res of Mono.Android: contexts whose
// directories are in the data folder, intents with extras (an intent for an activity of the app starts
// it; other intents print what the device would open), shared preferences in the data folder, the
// content resolver (media rows are the files themselves) and the sync manager that runs the app's sync
// adapter service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Text.Json;
using System.Threading;
using Android.Accounts;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Xamarin.Essentials;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AccountService = "account";
        public const string ActivityService = "activity";
        public const string CameraService = "camera";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";

        public virtual string PackageName => EssentialsHost.PackageName;

        public virtual PackageManager PackageManager => PackageManager.Instance;

        public virtual ContentResolver ContentResolver => ContentResolver.Instance;

        public virtual ApplicationInfo ApplicationInfo => PackageManager.Instance.AppInfo;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual Resources Resources => Resources.System;

        /// <summary>
        /// Each read builds a new Theme from Resources, whereas on Android a context returns the
        /// same theme object every time.
        /// </summary>
        public virtual Resources.Theme Theme => Resources.NewTheme();

        public virtual Java.IO.File FilesDir => Dir("files");

        public virtual Java.IO.File CacheDir => Dir("cache");

        public virtual Java.IO.File GetExternalFilesDir(string type)
            => Dir(Path.Combine("external", type ?? string.Empty));

        private static Java.IO.File Dir(string name)
        {
            var path = Path.Combine(EssentialsHost.DataDirectory, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name, this);

        public virtual void StartActivity(Intent intent) => ActivityManager.StartActivity(this, intent, -1);

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>
        /// Only prints the intent; unlike Android, no broadcast receiver is ever given it.
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
            => Plugins.DialogConsole.Print("broadcast", intent.ToString());

        /// <summary>
        /// The mode is ignored, and the same name always gives the one cached instance backed by
        /// shared_prefs/&lt;name&gt;.json.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
            => SharedPreferences.Open(name);
    }

    public enum FileCreationMode
    {
        Private = 0,
        Append = 32768,
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        /// <summary>
        /// The base context is only stored: unlike Android's ContextWrapper, no call is passed on
        /// to it, so every member acts as the Context defaults do.
        /// </summary>
        public ContextWrapper(Context baseContext) => BaseContext = baseContext;

        public Context BaseContext { get; private set; }
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    /// <summary>An action with data, a type, extras and possibly the activity class it names.</summary>
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private Bundle mExtras;

        public Intent()
        {
        }

        public Intent(string action) => Action = action;

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type) => ComponentType = type;

        public Intent(Intent other)
        {
            Action = other.Action;
            Data = other.Data;
            Type = other.Type;
            ComponentType = other.ComponentType;
            Flags = other.Flags;
            if (other.mExtras != null) mExtras = new Bundle(other.mExtras);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>The class this intent names (an activity or service of the app), or null.</summary>
        public Type ComponentType { get; set; }

        /// <summary>A copy of the extras, or null when there are none (as on Android).</summary>
        public Bundle Extras => mExtras == null ? null : new Bundle(mExtras);

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        public Intent SetType(string type) { Type = type; return this; }

        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        public Intent SetAction(string action) { Action = action; return this; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        private Bundle ExtrasForWrite => mExtras ??= new Bundle();

        public Intent PutExtra(string name, string value) { ExtrasForWrite.PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { ExtrasForWrite.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { ExtrasForWrite.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { ExtrasForWrite.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { ExtrasForWrite.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { ExtrasForWrite.PutParcelable(name, value); return this; }

        public Intent PutExtras(Bundle extras)
        {
            if (extras != null) foreach (var pair in extras.Entries) ExtrasForWrite.PutObject(pair.Key, pair.Value);
            return this;
        }

        public string GetStringExtra(string name) => mExtras?.GetString(name);

        public bool GetBooleanExtra(string name, bool defaultValue) => mExtras?.GetBoolean(name, defaultValue) ?? defaultValue;

        public int GetIntExtra(string name, int defaultValue) => mExtras?.GetInt(name, defaultValue) ?? defaultValue;

        public bool HasExtra(string name) => mExtras?.ContainsKey(name) ?? false;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.ExtrasForWrite.PutParcelable(ExtraIntent, target);
            chooser.ExtrasForWrite.PutString(ExtraTitle, title);
            return chooser;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (ComponentType != null) parts.Add("cmp=" + ComponentType.FullName);
            if (mExtras != null && !mExtras.IsEmpty) parts.Add("extras=" + mExtras);
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
        ClearTop = 67108864,
        SingleTop = 536870912,
        ClearTask = 32768,
        NoHistory = 1073741824,
        GrantReadUriPermission = 1,
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;
        public int Which { get; }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept as JSON in the data folder (shared_prefs/&lt;name&gt;.json).</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> sOpen = new Dictionary<string, SharedPreferences>();
        private readonly string mPath;
        private readonly Dictionary<string, JsonElement> mValues;

        private SharedPreferences(string path)
        {
            mPath = path;
            mValues = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) ?? new Dictionary<string, JsonElement>()
                : new Dictionary<string, JsonElement>();
        }

        public static SharedPreferences Open(string name)
        {
            lock (sOpen)
            {
                var folder = Path.Combine(EssentialsHost.DataDirectory, "shared_prefs");
                Directory.CreateDirectory(folder);
                var path = Path.Combine(folder, name + ".json");
                if (!sOpen.TryGetValue(path, out var prefs)) sOpen[path] = prefs = new SharedPreferences(path);
                return prefs;
            }
        }

        public bool Contains(string key) { lock (mValues) return mValues.ContainsKey(key); }

        public bool GetBoolean(string key, bool defValue) => Read(key, e => e.GetBoolean(), defValue);
        public string GetString(string key, string defValue) => Read(key, e => e.GetString(), defValue);
        public int GetInt(string key, int defValue) => Read(key, e => e.GetInt32(), defValue);
        public long GetLong(string key, long defValue) => Read(key, e => e.GetInt64(), defValue);

        private T Read<T>(string key, Func<JsonElement, T> read, T defValue)
        {
            lock (mValues)
            {
                if (!mValues.TryGetValue(key, out var element)) return defValue;
                try { return read(element); }
                catch (InvalidOperationException) { throw new InvalidCastException("The preference " + key + " has another type."); }
            }
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences mOwner;
            private readonly Dictionary<string, JsonElement?> mChanges = new Dictionary<string, JsonElement?>();
            private bool mClear;

            public Editor(SharedPreferences owner) => mOwner = owner;

            private ISharedPreferencesEditor Put(string key, object value)
            {
                mChanges[key] = JsonSerializer.SerializeToElement(value);
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => value == null ? Remove(key) : Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) { mChanges[key] = null; return this; }
            public ISharedPreferencesEditor Clear() { mClear = true; return this; }

            /// <summary>
            /// Unlike Android, no change listeners are notified, and a failed write throws from
            /// File.WriteAllText instead of making Commit return false.
            /// </summary>
            public bool Commit()
            {
                lock (mOwner.mValues)
                {
                    if (mClear) mOwner.mValues.Clear();
                    foreach (var change in mChanges)
                    {
                        if (change.Value.HasValue) mOwner.mValues[change.Key] = change.Value.Value;
                        else mOwner.mValues.Remove(change.Key);
                    }
                    File.WriteAllText(mOwner.mPath, JsonSerializer.Serialize(mOwner.mValues));
                }
                return true;
            }

            /// <summary>
            /// Unlike Android, where apply updates memory at once and writes to disk in the
            /// background, this writes the file synchronously, just like Commit.
            /// </summary>
            public void Apply() => Commit();
        }
    }

    public sealed class ContentValues : Java.Lang.Object
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();
        public void Put(string key, string value) => mValues[key] = value;
        public void Put(string key, int value) => mValues[key] = value;
    }

    public class ContentProviderClient : Java.Lang.Object
    {
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        public Context Context => Android.App.Application.Context;
        public abstract bool OnCreate();
        public abstract string GetType(Android.Net.Uri uri);
        public abstract Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);
        public abstract Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values);
        public abstract int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs);
        public abstract int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) => Authorities = authorities;
        public string[] Authorities { get; }
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Syncable { get; set; }
    }

    public class SyncResult : Java.Lang.Object
    {
        /// <summary>
        /// Always false in this stub, whereas Android reports true when the result's stats record a
        /// soft or hard error.
        /// </summary>
        public bool HasError() => false;
    }

    /// <summary>The app's sync adapter: the sync manager calls OnPerformSync on a thread of its own.</summary>
    public abstract class AbstractThreadedSyncAdapter : Java.Lang.Object
    {
        protected AbstractThreadedSyncAdapter(Context context, bool autoInitialize) : this(context, autoInitialize, false)
        {
        }

        /// <summary>
        /// Both autoInitialize and allowParallelSyncs are ignored; on Android the first makes an
        /// adapter whose syncable state is unknown start as syncable.
        /// </summary>
        protected AbstractThreadedSyncAdapter(Context context, bool autoInitialize, bool allowParallelSyncs)
        {
            Context = context;
            SyncAdapterBinder = new Android.OS.Binder(this);
        }

        public Context Context { get; }

        public IBinder SyncAdapterBinder { get; }

        public abstract void OnPerformSync(Account account, Bundle extras, string authority, ContentProviderClient provider, SyncResult syncResult);
    }

    /// <summary>
    /// The content resolver: media-store rows are the files themselves (a delete by "_data=?" deletes the
    /// file); the sync part finds the app's sync adapter service (a Service with the intent filter
    /// "android.content.SyncAdapter"), binds it and runs its adapter.
    /// </summary>
    public class ContentResolver : Java.Lang.Object
    {
        internal static ContentResolver Instance { get; } = new ContentResolver();

        private static readonly object sLock = new object();
        private static readonly Dictionary<(string, string), int> sSyncable = new Dictionary<(string, string), int>();
        private static readonly HashSet<(string, string)> sAutomatic = new HashSet<(string, string)>();
        private static readonly Dictionary<(string, string), Timer> sPeriodic = new Dictionary<(string, string), Timer>();
        private static readonly Dictionary<(string, string), Action> sPeriodicRuns = new Dictionary<(string, string), Action>();

        public int Delete(Android.Net.Uri uri, string where, string[] selectionArgs)
        {
            if (uri == null || where == null || selectionArgs == null || selectionArgs.Length == 0) return 0;
            if (where.Replace(" ", string.Empty) != "_data=?") return 0;
            var path = selectionArgs[0];
            if (!File.Exists(path)) return 0;
            File.Delete(path);
            return 1;
        }

        private static (string, string) Key(Account account, string authority) => (account?.Name + "/" + account?.Type, authority);

        public static void SetIsSyncable(Account account, string authority, int syncable)
        {
            lock (sLock) sSyncable[Key(account, authority)] = syncable;
        }

        public static int GetIsSyncable(Account account, string authority)
        {
            lock (sLock) return sSyncable.TryGetValue(Key(account, authority), out var value) ? value : -1;
        }

        public static void SetSyncAutomatically(Account account, string authority, bool sync)
        {
            lock (sLock)
            {
                if (sync) sAutomatic.Add(Key(account, authority));
                else sAutomatic.Remove(Key(account, authority));
            }
        }

        public static bool GetSyncAutomatically(Account account, string authority)
        {
            lock (sLock) return sAutomatic.Contains(Key(account, authority));
        }

        /// <summary>
        /// Runs the sync every pollFrequency seconds (at least every 15 minutes, Android's floor from API 24) while
        /// the account syncs automatically.
        /// </summary>
        public static void AddPeriodicSync(Account account, string authority, Bundle extras, long pollFrequency)
        {
            var key = Key(account, authority);
            var period = TimeSpan.FromSeconds(Math.Max(15 * 60, pollFrequency));
            void Run()
            {
                if (GetSyncAutomatically(account, authority) && GetIsSyncable(account, authority) > 0)
                    RunSync(account, authority, extras);
            }
            lock (sLock)
            {
                if (sPeriodic.TryGetValue(key, out var old)) old.Dispose();
                sPeriodic[key] = new Timer(_ => Run(), null, period, period);
                sPeriodicRuns[key] = Run;
            }
        }

        /// <summary>Runs every registered periodic sync now, as when its period comes round; returns how many there are.</summary>
        public static int RunPeriodicSyncs()
        {
            List<Action> due;
            lock (sLock) due = sPeriodicRuns.Values.ToList();
            foreach (var run in due) run();
            return due.Count;
        }

        public static void RemovePeriodicSync(Account account, string authority, Bundle extras)
        {
            lock (sLock)
            {
                if (sPeriodic.Remove(Key(account, authority), out var timer)) timer.Dispose();
                sPeriodicRuns.Remove(Key(account, authority));
            }
        }

        /// <summary>Starts a sync now (unless the account was marked not syncable).</summary>
        public static void RequestSync(Account account, string authority, Bundle extras)
        {
            if (account == null) throw new ArgumentNullException(nameof(account));
            if (GetIsSyncable(account, authority) == 0) return;
            RunSync(account, authority, extras);
        }

        private static AbstractThreadedSyncAdapter sAdapter;

        private static void RunSync(Account account, string authority, Bundle extras)
        {
            var adapter = BindSyncAdapter();
            if (adapter == null) return;
            var thread = new Thread(() =>
            {
                try { adapter.OnPerformSync(account, extras ?? new Bundle(), authority, new ContentProviderClient(), new SyncResult()); }
                catch (Exception ex) { Console.Error.WriteLine("SyncAdapter: " + ex); }
            })
            { IsBackground = true, Name = "SyncAdapterThread" };
            thread.Start();
        }

        /// <summary>
        /// The first adapter found is cached for the process and serves every account and
        /// authority, whereas Android picks a sync adapter by account type and authority.
        /// </summary>
        private static AbstractThreadedSyncAdapter BindSyncAdapter()
        {
            lock (sLock)
            {
                if (sAdapter != null) return sAdapter;
                var serviceType = ActivityManager.FindComponent(typeof(Service), "android.content.SyncAdapter");
                if (serviceType == null) return null;
                var service = (Service)Activator.CreateInstance(serviceType, true);
                service.OnCreate();
                var binder = service.OnBind(new Intent("android.content.SyncAdapter")) as Android.OS.Binder;
                sAdapter = binder?.Owner as AbstractThreadedSyncAdapter;
                return sAdapter;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
        UiMode = 512,
        Keyboard = 16,
        KeyboardHidden = 32,
        ScreenLayout = 256,
        SmallestScreenSize = 2048,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Sensor = 4,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string Name { get; set; }
        public string PackageName { get; set; }

        /// <summary>
        /// Both labels return Name, which here holds the app name; on Android ApplicationInfo.name
        /// is the Application class name and the label is loaded from the app's resources.
        /// </summary>
        public Java.Lang.ICharSequence LoadLabelFormatted(PackageManager pm) => new Java.Lang.String(Name);

        public string LoadLabel(PackageManager pm) => Name;
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public long LongVersionCode => VersionCode;
        public ApplicationInfo ApplicationInfo { get; set; }
    }

    /// <summary>Knows one installed package: the app (name and version from Xamarin.Essentials' host).</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static PackageManager Instance { get; } = new PackageManager();

        internal ApplicationInfo AppInfo => new ApplicationInfo { Name = EssentialsHost.AppName, PackageName = EssentialsHost.PackageName };

        /// <summary>
        /// The flags are ignored and only the app's own package is known, so any other name throws
        /// NameNotFoundException even where Android would find an installed package.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != EssentialsHost.PackageName) throw new NameNotFoundException(packageName);
            // A build string that is not an integer leaves the version code at 0.
            int.TryParse(EssentialsHost.BuildString, out var code);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = EssentialsHost.VersionString,
                VersionCode = code,
                ApplicationInfo = AppInfo,
            };
        }

        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Stays Portrait unless code sets it, whereas Android's configuration follows the device's
        /// actual orientation.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The screen: 1080 x 1920 pixels at density 3 (360 x 640 device-independent units).</summary>
    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3f };

        public Configuration Configuration { get; } = new Configuration();

        public Theme NewTheme() => new Theme();

        public sealed class Theme : Java.Lang.Object
        {
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
        }
    }
}

namespace Android.Database
{
    public interface ICursor : Android.Runtime.IJavaObject
    {
        int Count { get; }
    }
}

namespace Java.Lang
{
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
    }

    public sealed class String : Object, ICharSequence
    {
        private readonly string mValue;
        public String(string value) => mValue = value;
        public override string ToString() => mValue;
    }
}
