// Stand-in for Android.OS of Mono.Android: Bundle, Build, Environment, Process, and the message loops
// (Looper, Handler, HandlerThread). The main looper is one thread with a SynchronizationContext, so that
// awaits on it come back to it as on Android's UI thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Essentials;

namespace Android.OS
{
    /// <summary>A message loop on a thread of its own.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly object sLock = new object();
        private static Looper sMain;
        [ThreadStatic] private static Looper tCurrent;

        private readonly BlockingCollection<(Action action, object token, bool quiet)> mQueue = new BlockingCollection<(Action, object, bool)>();
        private readonly Thread mThread;
        private readonly List<System.Threading.Timer> mTimers = new List<System.Threading.Timer>();
        private volatile bool mQuitting;
        private int mBusy;
        private DateTime mLastActivity = DateTime.UtcNow;

        internal Looper(string name)
        {
            mThread = new Thread(Loop) { IsBackground = true, Name = name };
        }

        /// <summary>The app's main (UI) loop, started on first use.</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (sLock)
                {
                    if (sMain == null)
                    {
                        sMain = new Looper("main");
                        sMain.mThread.Start();
                    }
                    return sMain;
                }
            }
        }

        public static Looper MyLooper() => tCurrent;

        public Java.Lang.Thread Thread => new Java.Lang.Thread(mThread);

        internal bool IsCurrentThread => System.Threading.Thread.CurrentThread == mThread;

        internal System.Threading.Thread SystemThread => mThread;

        internal void StartThread() => mThread.Start();

        /// <summary>Unhandled exceptions of posted work land here (Android would end the app).</summary>
        public static event EventHandler<Exception> UnhandledException;

        /// <summary>Queues work; quiet work (timers, animation ticks) does not keep the loop from counting as idle.</summary>
        internal void Post(Action action, object token = null, bool quiet = false)
        {
            if (mQuitting) return;
            try
            {
                if (!quiet) Interlocked.Increment(ref mBusy);
                mQueue.Add((action, token, quiet));
            }
            catch (InvalidOperationException)
            {
                if (!quiet) Interlocked.Decrement(ref mBusy);
            }
        }

        internal void PostDelayed(Action action, long delayMillis, object token = null)
        {
            if (delayMillis <= 0) { Post(action, token); return; }
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ =>
            {
                lock (mTimers) mTimers.Remove(timer);
                timer.Dispose();
                Post(action, token, quiet: true);
            });
            lock (mTimers) mTimers.Add(timer);
            timer.Change(delayMillis, System.Threading.Timeout.Infinite);
        }

        internal void RemoveToken(object token)
        {
            // Queued items cannot be taken out of a BlockingCollection; they are skipped when they run.
            lock (sRemoved) sRemoved.Add(token ?? this);
        }

        private readonly HashSet<object> sRemoved = new HashSet<object>();

        /// <summary>
        /// Waits until no work has been queued or run for the quiet time (or the limit passes). The host uses
        /// it to let the app settle after a command.
        /// </summary>
        public bool WaitUntilIdle(TimeSpan quiet, TimeSpan limit)
        {
            var end = DateTime.UtcNow + limit;
            while (DateTime.UtcNow < end)
            {
                if (Volatile.Read(ref mBusy) == 0 && DateTime.UtcNow - mLastActivity >= quiet) return true;
                System.Threading.Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>Runs the function on this loop and waits for its result.</summary>
        public T Invoke<T>(Func<T> function)
        {
            if (IsCurrentThread) return function();
            var done = new ManualResetEventSlim();
            T result = default;
            Exception error = null;
            Post(() =>
            {
                try { result = function(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) throw new AggregateException(error);
            return result;
        }

        /// <summary>
        /// Work queued before Quit still runs here, because the consuming loop drains the queue
        /// after CompleteAdding, while later and delayed posts are dropped. Android's quit discards
        /// pending messages, so this is closer to its quitSafely.
        /// </summary>
        public void Quit()
        {
            mQuitting = true;
            mQueue.CompleteAdding();
        }

        public void QuitSafely() => Quit();

        private void Loop()
        {
            tCurrent = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var (action, token, quiet) in mQueue.GetConsumingEnumerable())
            {
                try
                {
                    bool removed;
                    lock (sRemoved) removed = token != null && sRemoved.Contains(token);
                    if (!removed) action();
                }
                catch (Exception ex)
                {
                    var handler = UnhandledException;
                    if (handler != null) handler(this, ex);
                    else Console.Error.WriteLine("FATAL EXCEPTION: " + mThread.Name + System.Environment.NewLine + ex);
                }
                finally
                {
                    if (!quiet)
                    {
                        mLastActivity = DateTime.UtcNow;
                        Interlocked.Decrement(ref mBusy);
                    }
                }
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper mLooper;

            public LooperSynchronizationContext(Looper looper) => mLooper = looper;

            public override void Post(SendOrPostCallback d, object state) => mLooper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
                => mLooper.Invoke(() => { d(state); return true; });

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>Posts work to a looper.</summary>
    public class Handler : Java.Lang.Object
    {
        private readonly object mToken = new object();

        /// <summary>
        /// On a thread without a looper this falls back to the main looper. Android's parameterless
        /// Handler throws there.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            Looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper { get; }

        /// <summary>
        /// Returns true even when the looper is quitting and the action is dropped. Android returns
        /// false in that case.
        /// </summary>
        public bool Post(Action action)
        {
            Looper.Post(action, mToken);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.PostDelayed(action, delayMillis, mToken);
            return true;
        }

        /// <summary>
        /// The token argument is ignored and this handler's own token is marked, so every callback
        /// of this handler is skipped, including any posted afterwards. Android removes only queued
        /// callbacks, and with a non-null token only the messages carrying it.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => Looper.RemoveToken(mToken);
    }

    /// <summary>A thread with its own looper.</summary>
    public class HandlerThread : Java.Lang.Thread
    {
        private Looper mLooper;

        public HandlerThread(string name) : base(name)
        {
        }

        public Looper Looper => mLooper;

        public override void Start()
        {
            mLooper = new Looper(Name);
            mLooper.StartThread();
        }

        public bool Quit()
        {
            mLooper?.Quit();
            return mLooper != null;
        }

        public bool QuitSafely() => Quit();

        public override void Join()
        {
            if (mLooper != null && !mLooper.IsCurrentThread) mLooper.SystemThread.Join();
        }
    }

    /// <summary>Key-value extras of intents and saved state.</summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle other)
        {
            if (other != null) foreach (var pair in other.mValues) mValues[pair.Key] = pair.Value;
        }

        public static Bundle Empty { get; } = new Bundle();

        public bool IsEmpty => mValues.Count == 0;

        public int Size() => mValues.Count;

        /// <summary>
        /// Returns a copy of the keys, whereas Android's keySet is a live view of the bundle's map.
        /// </summary>
        public ICollection<string> KeySet() => mValues.Keys.ToList();

        public bool ContainsKey(string key) => mValues.ContainsKey(key);

        public void Remove(string key) => mValues.Remove(key);

        public void Clear() => mValues.Clear();

        public void PutString(string key, string value) => mValues[key] = value;
        public void PutBoolean(string key, bool value) => mValues[key] = value;
        public void PutInt(string key, int value) => mValues[key] = value;
        public void PutLong(string key, long value) => mValues[key] = value;
        public void PutDouble(string key, double value) => mValues[key] = value;
        public void PutParcelable(string key, IParcelable value) => mValues[key] = value;
        internal void PutObject(string key, object value) => mValues[key] = value;

        /// <summary>
        /// A value that is not a string gives its ToString here. Android's getString gives null for
        /// a value of another type.
        /// </summary>
        public string GetString(string key) => mValues.TryGetValue(key, out var v) ? v as string ?? v?.ToString() : null;
        public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => mValues.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => mValues.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => mValues.TryGetValue(key, out var v) && v is long l ? l : defaultValue;
        public double GetDouble(string key, double defaultValue = 0) => mValues.TryGetValue(key, out var v) && v is double d ? d : defaultValue;

        /// <summary>The value as a Java object (its ToString gives the text), or null.</summary>
        public Java.Lang.Object Get(string key)
        {
            if (!mValues.TryGetValue(key, out var value) || value == null) return null;
            return Java.Lang.Object.Wrap(value);
        }

        internal IEnumerable<KeyValuePair<string, object>> Entries => mValues;

        public override string ToString() => "Bundle[{" + string.Join(", ", mValues.Select(p => p.Key + "=" + p.Value)) + "}]";
    }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
    }

    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        internal Binder(object owner) => Owner = owner;

        internal object Owner { get; }
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
    }

    /// <summary>The device: this host, reported as an Android 11 (API 30) device.</summary>
    public static class Build
    {
        public static string Model => DeviceInfo.Model;
        public static string Manufacturer { get; } = "AndroidHost";
        public static string Brand { get; } = "AndroidHost";
        public static string Board { get; } = System.Environment.OSVersion.Platform.ToString();
        public static string Hardware { get; } = System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
        public static string Serial { get; } = "unknown";

        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 30 whatever the host runs, as are Release and the manufacturer, brand
            /// and serial values above.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; } = BuildVersionCodes.R;
            public static string Sdk => ((int)SdkInt).ToString();
            public static string Release { get; } = "11";
        }
    }

    /// <summary>Shared storage folders, kept under the data folder ("storage/&lt;type&gt;").</summary>
    public static class Environment
    {
        public const string DirectoryDocuments = "Documents";
        public const string DirectoryPictures = "Pictures";
        public const string DirectoryDownloads = "Download";
        public const string DirectoryDcim = "DCIM";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Path.Combine(EssentialsHost.DataDirectory, "storage"));

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
            => new Java.IO.File(Path.Combine(ExternalStorageDirectory.Path, type ?? string.Empty));
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        /// <summary>Killing this process ends the host (after saying so); other ids are not this app's.</summary>
        public static void KillProcess(int pid)
        {
            if (pid != MyPid()) return;
            Plugins.DialogConsole.Print("process", "killed");
            Console.Out.Flush();
            System.Environment.Exit(0);
        }
    }
}

namespace Java.Lang
{
    public class Thread : Object
    {
        private readonly System.Threading.Thread mThread;

        /// <summary>
        /// A thread made from only a name wraps no system thread, so Start and Join do nothing
        /// here. Java's start runs the thread.
        /// </summary>
        public Thread(string name)
        {
            Name = name;
        }

        internal Thread(System.Threading.Thread thread)
        {
            mThread = thread;
            Name = thread.Name;
        }

        public string Name { get; }

        public virtual void Start() => mThread?.Start();

        public virtual void Join() => mThread?.Join();
    }
}
