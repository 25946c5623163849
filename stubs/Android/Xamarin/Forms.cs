// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init installs a headless Xamarin.Forms platform
// (IPlatformServices: main-thread work on the one main loop, timers, ticker, named sizes, hashes, the
// user store in the data folder; DeviceInfo of the 1080 x 1920 screen; an ISystemResourcesProvider) and
// registers the [assembly: ExportRenderer/Dependency] types of the loaded assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        private static Context sContext;

        /// <summary>The activity that called Init (or the application context before that).</summary>
        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context => sContext ?? Android.App.Application.Context;

        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle) => Init(activity, bundle, null);

        public static void Init(Context activity, Bundle bundle, Assembly resourceAssembly)
        {
            sContext = activity;
            if (IsInitialized) return;
            IsInitialized = true;
            Device.PlatformServices = new Platform.Android.HeadlessPlatformServices();
            Device.Info = new Platform.Android.HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.HeadlessSystemResources>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute) });
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>Xamarin.Forms' platform services on the main loop of the Android stand-in.</summary>
    internal sealed class HeadlessPlatformServices : IPlatformServices
    {
        private static readonly HttpClient sHttp = new HttpClient();

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// This is always Light in this stub; Xamarin.Forms on Android reads the theme from the
        /// system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

        public Ticker CreateTicker() => new LoopTicker();

        /// <summary>Loaded assemblies, this platform's first, so that the app's registrations override its own.</summary>
        public Assembly[] GetAssemblies()
            => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .OrderBy(a => a == typeof(HeadlessPlatformServices).Assembly ? 0 : 1).ToArray();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var bytes = MD5.HashData(Encoding.UTF8.GetBytes(input));
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        /// <summary>Android's sizes in device-independent units.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Default: return typeof(Button).IsAssignableFrom(targetElementType) ? 14 : (typeof(Label).IsAssignableFrom(targetElementType) ? 14 : 18);
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: throw new ArgumentOutOfRangeException(nameof(size));
            }
        }

        /// <summary>
        /// Every name gives Color.Default here, while the Android platform looks names up among
        /// Android's system colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => sHttp.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new DataFolderStore();

        /// <summary>Another app opens the address: the device shows it.</summary>
        public void OpenUriAction(Uri uri) => Plugins.DialogConsole.Print("intent", "act=" + global::Android.Content.Intent.ActionView + " dat=" + uri);

        /// <summary>Runs the callback on the main loop every interval while it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            long delay = Math.Max(1, (long)interval.TotalMilliseconds);
            void Schedule() => Looper.MainLooper.PostDelayed(() => { if (callback()) Schedule(); }, delay);
            Schedule();
        }

        public void QuitApplication() => global::Android.App.ActivityManager.Current?.Finish();

        /// <summary>
        /// Views have no native size here: text is measured at 0.6 em a character, 1.2 em a line; a label wraps
        /// onto more lines in a narrower width (unless it truncates), and may shrink to 10 units as Android's
        /// label renderer allows.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var label = view as Label;
            string text = label?.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label?.Text;
            text ??= (view as Button)?.Text ?? (view as Entry)?.Text ?? (view as Editor)?.Text;
            double fontSize = label?.FontSize ?? (view as Button)?.FontSize ?? 14;
            var lines = (text ?? string.Empty).Split('\n');
            double width = Math.Max(1, lines.Max(l => l.Length)) * fontSize * 0.6;
            int lineCount = lines.Length;
            bool wraps = label != null && (label.LineBreakMode == LineBreakMode.WordWrap || label.LineBreakMode == LineBreakMode.CharacterWrap);
            if (wraps && !double.IsInfinity(widthConstraint) && widthConstraint > 0)
                lineCount = lines.Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length * fontSize * 0.6 / widthConstraint)));
            if (label != null && label.MaxLines > 0) lineCount = Math.Min(lineCount, label.MaxLines);
            double height = fontSize * 1.2 * lineCount;
            if (view is Entry || view is Editor || view is Button) height += 20;
            if (!double.IsInfinity(widthConstraint)) width = Math.Min(width, widthConstraint);
            return label != null ? new SizeRequest(new Size(width, height), new Size(Math.Min(10, width), height)) : new SizeRequest(new Size(width, height));
        }

        private sealed class LoopTicker : Ticker
        {
            private System.Threading.Timer mTimer;

            protected override void EnableTimer()
            {
                mTimer?.Dispose();
                // Ticks come every 16 ms from a thread-pool timer posted to the main loop, rather
                // than from the display's frame callbacks as with the Android ticker.
                mTimer = new System.Threading.Timer(_ => Looper.MainLooper.Post(() => SendSignals(), null, quiet: true), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                mTimer?.Dispose();
                mTimer = null;
            }
        }

        /// <summary>The app's isolated store: the folder "isolated" in the data folder.</summary>
        private sealed class DataFolderStore : IIsolatedStorageFile
        {
            private static string Root
            {
                get
                {
                    var path = System.IO.Path.Combine(Xamarin.Essentials.EssentialsHost.DataDirectory, "isolated");
                    Directory.CreateDirectory(path);
                    return path;
                }
            }

            private static string Full(string path) => System.IO.Path.Combine(Root, path);

            public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
        }
    }

    /// <summary>The 1080 x 1920 screen at density 3, turning with the activity's orientation (its display metrics do).</summary>
    internal sealed class HeadlessDeviceInfo : DeviceInfo
    {
        private static global::Android.Util.DisplayMetrics Metrics => global::Android.Content.Res.Resources.System.DisplayMetrics;

        public override Size PixelScreenSize => new Size(Metrics.WidthPixels, Metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);

        public override double ScalingFactor => Metrics.Density;
    }

    /// <summary>The platform's text styles (Device.Styles).</summary>
    internal sealed class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var dictionary = new ResourceDictionary();
            void Add(string key, double size) =>
                dictionary[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            Add(Device.Styles.TitleStyleKey, 24);
            Add(Device.Styles.SubtitleStyleKey, 16);
            Add(Device.Styles.BodyStyleKey, 16);
            Add(Device.Styles.CaptionStyleKey, 12);
            Add(Device.Styles.ListItemTextStyleKey, 16);
            Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return dictionary;
        }
    }
}
