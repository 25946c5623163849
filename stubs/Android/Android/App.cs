// Stand-in for Android.App of Mono.Android: the application object, activities with Android's lifecycle
// (run by ActivityManager, which plays the system's part: it creates the app's Application class, starts
// activities named by intents on the main loop and finishes them), services, the component attributes,
// alert dialogs (printed through Plugins.DialogConsole, answered from its queue) and notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Imitates the Android application and activity model in one process: ActivityManager creates
    /// the app's Application once, keeps a stack of activities and drives each through the Perform
    /// methods, which call the activity's virtual On methods and then pass the event to the
    /// lifecycle callbacks registered on the application context. Starting, finishing, pausing and
    /// resuming all run on the main looper, so an activity started from another is created only
    /// after the caller's code returns. Dialogs print to the console and take their answer from its
    /// queue instead of waiting for a tap.
    /// </summary>
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    /// <summary>The process's application object (the app's [Application] class, if it has one).</summary>
    public class Application : ContextWrapper
    {
        private static Context sContext;
        private readonly List<IActivityLifecycleCallbacks> mCallbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
        }

        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        /// <summary>The application context (a plain Application until the app's own is created).</summary>
        public static Context Context
        {
            get => sContext ??= new Application();
            internal set => sContext = value;
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (mCallbacks) mCallbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (mCallbacks) mCallbacks.Remove(callback);
        }

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] callbacks;
            lock (mCallbacks) callbacks = mCallbacks.ToArray();
            foreach (var callback in callbacks) call(callback);
        }

        public interface IActivityLifecycleCallbacks : Android.Runtime.IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : ContextWrapper
    {
        private ScreenOrientation mRequestedOrientation = ScreenOrientation.Unspecified;

        public Activity()
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; } = new Intent(Intent.ActionMain);

        public Window Window { get; }

        public View CurrentFocus => Window.DecorView.FindFocus();

        public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; internal set; }

        public string Title { get; set; }

        public override Context ApplicationContext => Application.Context;

        /// <summary>Asking for another orientation changes the screen (the activity lists the change, so it stays).</summary>
        public ScreenOrientation RequestedOrientation
        {
            get => mRequestedOrientation;
            set
            {
                if (mRequestedOrientation == value) return;
                mRequestedOrientation = value;
                var orientation = value == ScreenOrientation.Landscape ? Orientation.Landscape : Orientation.Portrait;
                if (orientation == Resources.System.Configuration.Orientation) return;
                Resources.System.Configuration.Orientation = orientation;
                // The display's metrics turn with it: width is the side across, as Android reports it.
                var metrics = Resources.System.DisplayMetrics;
                int shortSide = Math.Min(metrics.WidthPixels, metrics.HeightPixels), longSide = Math.Max(metrics.WidthPixels, metrics.HeightPixels);
                (metrics.WidthPixels, metrics.HeightPixels) = orientation == Orientation.Landscape ? (longSide, shortSide) : (shortSide, longSide);
                Plugins.DialogConsole.Print("orientation", orientation.ToString().ToLowerInvariant());
                // The activity is kept and told of the change directly, whatever
                // ConfigurationChanges its attribute lists; on Android an activity that does not
                // list the orientation change is destroyed and recreated instead.
                OnConfigurationChanged(Resources.System.Configuration);
            }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public virtual void OnBackPressed() => Finish();

        /// <summary>A touch on the screen: the window's views first, then the activity.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            if (Window.DecorView.DispatchTouchEvent(ev)) return true;
            return OnTouchEvent(ev);
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityManager.Finish(this);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else Looper.MainLooper.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode) => ActivityManager.StartActivity(this, intent, requestCode);

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Every permission is granted at once with no prompt, unlike Android, where the system
            // asks the user, who may deny, so the results can hold Permission.Denied.
            var results = permissions.Select(_ => Permission.Granted).ToArray();
            Looper.MainLooper.Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }

        // The lifecycle as the system drives it.
        internal void PerformCreate(Bundle state) { OnCreate(state); AppCallbacks(c => c.OnActivityCreated(this, state)); }
        internal bool WasStarted { get; private set; }

        internal void PerformStart() { WasStarted = true; OnStart(); AppCallbacks(c => c.OnActivityStarted(this)); }
        internal void PerformResume() { OnResume(); AppCallbacks(c => c.OnActivityResumed(this)); }
        internal void PerformPause() { OnPause(); AppCallbacks(c => c.OnActivityPaused(this)); }
        internal void PerformStop() { OnStop(); AppCallbacks(c => c.OnActivityStopped(this)); }
        internal void PerformDestroy() { OnDestroy(); IsDestroyed = true; AppCallbacks(c => c.OnActivityDestroyed(this)); }
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformActivityResult(int requestCode, Result result, Intent data) => OnActivityResult(requestCode, result, data);

        private static void AppCallbacks(Action<Application.IActivityLifecycleCallbacks> call)
            => (Application.Context as Application)?.Dispatch(call);
    }

    /// <summary>
    /// The system's part: it creates the app's Application class, starts the activities that intents name
    /// (on the main loop, after the caller returns, as Android does), keeps the back stack and drives the
    /// lifecycle (pause, resume, finish).
    /// </summary>
    public static class ActivityManager
    {
        private static readonly List<Activity> sStack = new List<Activity>();
        private static bool sApplicationCreated;

        /// <summary>The activity in front, or null.</summary>
        public static Activity Current { get { lock (sStack) return sStack.LastOrDefault(); } }

        /// <summary>True while the app is in front (not paused).</summary>
        public static bool IsResumed { get; private set; }

        /// <summary>Raised after an activity has been resumed (the host follows the front activity).</summary>
        public static event EventHandler<Activity> ActivityResumed;

        /// <summary>Raised when the last activity has finished.</summary>
        public static event EventHandler AllFinished;

        /// <summary>
        /// Creates the app's Application class (a subclass with [Application]) once, then starts the
        /// activity with the given extras. Runs on the main loop; returns when the launch has run.
        /// </summary>
        public static void Launch(Type activityType, Bundle extras)
        {
            Looper.MainLooper.Invoke(() =>
            {
                CreateApplication(activityType.Assembly);
                var intent = new Intent(Intent.ActionMain) { ComponentType = activityType };
                intent.PutExtras(extras);
                StartNow(intent, null, -1);
                return true;
            });
        }

        private static void CreateApplication(Assembly appAssembly)
        {
            if (sApplicationCreated) return;
            sApplicationCreated = true;
            var type = FindTypes(typeof(Application)).FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            if (type == null) return;
            var ctor = type.GetConstructor(new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) });
            var application = ctor != null
                ? (Application)ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                : (Application)Activator.CreateInstance(type, true);
            Application.Context = application;
            application.OnCreate();
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent == null) throw new ArgumentNullException(nameof(intent));
            var type = intent.ComponentType;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
            {
                Looper.MainLooper.Post(() => StartNow(intent, from as Activity, requestCode));
                return;
            }
            // Another app handles it: the device shows what it would open.
            var shown = intent;
            if (intent.Action == Intent.ActionChooser)
            {
                var title = intent.Extras?.GetString(Intent.ExtraTitle);
                shown = intent.Extras?.Get(Intent.ExtraIntent) as Intent ?? intent;
                Plugins.DialogConsole.Print("chooser", title + ": " + shown);
            }
            else
            {
                Plugins.DialogConsole.Print("intent", shown.ToString());
            }
        }

        private static void StartNow(Intent intent, Activity caller, int requestCode)
        {
            Activity previous = Current;
            // A new instance is made every time, because LaunchMode and NoHistory from the
            // activity's attribute are not read; on Android a SingleTop activity already in front
            // gets OnNewIntent instead.
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            activity.Intent = intent;
            if (previous != null && IsResumed) previous.PerformPause();
            lock (sStack) sStack.Add(activity);
            // Saved state is always null here, because activities are never recreated, so OnCreate
            // never gets a bundle from an earlier instance.
            activity.PerformCreate(null);
            // Finished in OnCreate (a splash screen): Finish has queued its end after what it started.
            if (activity.IsFinishing) return;
            activity.PerformStart();
            activity.PerformResume();
            IsResumed = true;
            ActivityResumed?.Invoke(null, activity);
            if (previous != null && !previous.IsFinishing) previous.PerformStop();
        }

        internal static void Finish(Activity activity)
        {
            // A finish during OnCreate is completed by StartNow.
            Looper.MainLooper.Post(() =>
            {
                bool listed;
                lock (sStack) listed = sStack.Contains(activity);
                if (!listed || activity.IsDestroyed) return;
                bool wasFront = Current == activity;
                if (wasFront && IsResumed) activity.PerformPause();
                lock (sStack) sStack.Remove(activity);
                var next = Current;
                if (wasFront && next != null)
                {
                    next.PerformStart();
                    next.PerformResume();
                    ActivityResumed?.Invoke(null, next);
                }
                if (activity.WasStarted) activity.PerformStop();
                activity.PerformDestroy();
                if (next == null)
                {
                    IsResumed = false;
                    AllFinished?.Invoke(null, EventArgs.Empty);
                }
            });
        }

        /// <summary>The user leaves the app (home button): the front activity pauses and stops.</summary>
        public static void Pause()
        {
            Looper.MainLooper.Invoke(() =>
            {
                var current = Current;
                if (current == null || !IsResumed) return false;
                current.PerformPause();
                current.PerformStop();
                IsResumed = false;
                return true;
            });
        }

        /// <summary>The user comes back: the front activity restarts and resumes.</summary>
        public static void Resume()
        {
            Looper.MainLooper.Invoke(() =>
            {
                var current = Current;
                if (current == null || IsResumed) return false;
                current.PerformStart();
                current.PerformResume();
                IsResumed = true;
                ActivityResumed?.Invoke(null, current);
                return true;
            });
        }

        /// <summary>The hardware back button, given to the front activity.</summary>
        public static void Back()
        {
            Looper.MainLooper.Invoke(() =>
            {
                Current?.OnBackPressed();
                return true;
            });
        }

        /// <summary>A new intent for the running activity (as a tapped notification delivers it).</summary>
        public static void DeliverNewIntent(Intent intent)
        {
            Looper.MainLooper.Invoke(() =>
            {
                var current = Current;
                if (current == null) return false;
                if (IsResumed) current.PerformPause();
                current.PerformNewIntent(intent);
                current.PerformResume();
                IsResumed = true;
                return true;
            });
        }

        /// <summary>Loaded concrete types deriving from the base type.</summary>
        internal static IEnumerable<Type> FindTypes(Type baseType)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || assembly == typeof(ActivityManager).Assembly) continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                    if (!type.IsAbstract && baseType.IsAssignableFrom(type)) yield return type;
            }
        }

        /// <summary>A loaded component (service, activity) whose [IntentFilter] names the action.</summary>
        internal static Type FindComponent(Type baseType, string action)
            => FindTypes(baseType).FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions?.Contains(action) == true));
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool Debuggable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPath { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) => Name = name;
        public string Name { get; }
        public string Resource { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A dialog on screen: printed, then answered from the dialog queue (no answer means the positive button).</summary>
    public class AlertDialog : Java.Lang.Object, IDialogInterface
    {
        private readonly Context mContext;
        private string mTitle;
        private string mMessage;
        private readonly List<(string text, EventHandler<DialogClickEventArgs> handler, int which)> mButtons
            = new List<(string, EventHandler<DialogClickEventArgs>, int)>();

        internal AlertDialog(Context context) => mContext = context;

        /// <summary>
        /// Show never reads this flag; on Android a cancelable dialog can be closed with the back
        /// button without any button's handler running.
        /// </summary>
        internal bool Cancelable { get; set; } = true;

        public void SetTitle(string title) => mTitle = title;

        public void SetMessage(string message) => mMessage = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(-1, text, handler);

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            mButtons.RemoveAll(b => b.which == which);
            mButtons.Add((text, handler, which));
        }

        public void Show()
        {
            var buttons = mButtons.OrderBy(b => b.which).ToList();
            Plugins.DialogConsole.Print("alert", (string.IsNullOrEmpty(mTitle) ? string.Empty : mTitle + ": ") + mMessage
                + " [" + string.Join(" | ", buttons.Select(b => b.text).Where(t => !string.IsNullOrEmpty(t))) + "]");
            var answer = DialogAnswers.Next();
            var chosen = buttons.FirstOrDefault(b => answer != null && string.Equals(b.text?.Trim(), answer.Trim(), StringComparison.OrdinalIgnoreCase));
            if (chosen.text == null)
            {
                bool negative = answer != null && (answer.Equals("cancel", StringComparison.OrdinalIgnoreCase) || answer.Equals("no", StringComparison.OrdinalIgnoreCase));
                chosen = negative ? buttons.FirstOrDefault(b => b.which == -2) : buttons.FirstOrDefault(b => b.which == -1);
            }
            if (chosen.handler != null)
            {
                var handler = chosen.handler;
                var which = chosen.which;
                Looper.MainLooper.Post(() => handler(this, new DialogClickEventArgs(which)));
            }
        }

        /// <summary>
        /// Dismiss and Cancel do nothing here, since Show has already answered; on Android they
        /// take the dialog off the screen, and Cancel also runs the cancel listener.
        /// </summary>
        public void Dismiss()
        {
        }

        public void Cancel()
        {
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog mDialog;

            public Builder(Context context) => mDialog = new AlertDialog(context);

            public Builder SetTitle(string title) { mDialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { mDialog.SetMessage(message); return this; }
            public Builder SetCancelable(bool cancelable) { mDialog.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { mDialog.SetButton(-1, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { mDialog.SetButton(-2, text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { mDialog.SetButton(-3, text, handler); return this; }
            /// <summary>
            /// Create returns the same dialog on every call, so a second Show reuses its buttons;
            /// Android's builder makes a new dialog each time.
            /// </summary>
            public AlertDialog Create() => mDialog;
            public AlertDialog Show() { mDialog.Show(); return mDialog; }
        }
    }

    /// <summary>The user's queued answers (Plugins.DialogConsole keeps the queue).</summary>
    internal static class DialogAnswers
    {
        private static readonly MethodInfo sNext = typeof(Plugins.DialogConsole).GetMethod("NextAnswer", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

        public static string Next() => (string)sNext?.Invoke(null, null);
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
        Max = 5,
    }

    public enum NotificationVisibility
    {
        Secret = -1,
        Private = 0,
        Public = 1,
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        /// <summary>
        /// Both setters ignore their argument, unlike Android, which stores these settings on the
        /// channel.
        /// </summary>
        public void EnableVibration(bool vibration) { }
        public void SetShowBadge(bool showBadge) { }
    }

    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }

    /// <summary>The status bar: posted notifications are printed.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> mChannels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> mPosted = new Dictionary<int, Notification>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (mChannels) mChannels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification)
        {
            lock (mPosted) mPosted[id] = notification;
            Plugins.DialogConsole.Print("notification", notification.Title + ": " + notification.Text);
        }

        public void Cancel(int id)
        {
            lock (mPosted) mPosted.Remove(id);
        }

        public void CancelAll()
        {
            lock (mPosted) mPosted.Clear();
        }
    }
}
