// Stand-in for the Android system starting an app: `AndroidHost controller|edata --data DIR [--camera IMAGE]
// [--extra KEY=VALUE ...] [--assembly PATH ...] [--activity TYPE]` loads the app head, creates its launcher
// activity (the Application class first), runs OnCreate/OnStart/OnResume on the main loop as Android does,
// then reads commands on standard input (see Commands.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Environment = System.Environment;

namespace AndroidHost
{
    public static class Program
    {
        /// <summary>The launcher activity of each app: a MainLauncher activity of the app's namespace, else this one.</summary>
        private static readonly Dictionary<string, (string ns, string activity)> sApps = new Dictionary<string, (string, string)>
        {
            ["controller"] = ("ControllerApp.Droid", "ControllerApp.Droid.MainActivity"),
            ["edata"] = ("Bratero.IndustrialApps.Edata.Droid", "Bratero.IndustrialApps.Edata.Droid.MainActivity"),
        };

        public static int Main(string[] args)
        {
            string app = null, data = null, camera = null, activityName = null;
            var extras = new Bundle();
            var assemblies = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(args[i] + " needs a value");
                switch (args[i])
                {
                    case "--data": data = Next(); break;
                    case "--camera": camera = Next(); break;
                    case "--activity": activityName = Next(); break;
                    case "--assembly": assemblies.Add(Next()); break;
                    case "--extra":
                        var pair = Next();
                        int eq = pair.IndexOf('=');
                        if (eq <= 0) throw new ArgumentException("--extra takes KEY=VALUE");
                        extras.PutString(pair.Substring(0, eq), pair.Substring(eq + 1));
                        break;
                    default:
                        if (args[i].StartsWith("--", StringComparison.Ordinal)) return Usage("unknown option " + args[i]);
                        app = args[i];
                        break;
                }
            }
            if (app == null || data == null) return Usage(null);
            if (!sApps.ContainsKey(app) && activityName == null) return Usage("unknown app " + app);

            data = Path.GetFullPath(data);
            Directory.CreateDirectory(data);
            Xamarin.Essentials.EssentialsHost.DataDirectory = data;
            // The app's home (Environment.SpecialFolder.Personal) is its files folder, as on Android.
            var files = Path.Combine(data, "files");
            Directory.CreateDirectory(files);
            // .NET on Linux takes Personal from $HOME/Documents (and returns "" while it is missing),
            // so $HOME/Documents is a link to the files folder.
            var home = Path.Combine(data, "home");
            Directory.CreateDirectory(home);
            if (!Directory.Exists(Path.Combine(home, "Documents"))) Directory.CreateSymbolicLink(Path.Combine(home, "Documents"), files);
            Environment.SetEnvironmentVariable("HOME", home);
            Telemetry.TelemetryLog.FilePath = Path.Combine(data, "telemetry.log");
            if (camera != null) Android.Hardware.Camera2.CameraManager.ImageFile = Path.GetFullPath(camera);

            LoadAssemblies(assemblies);
            var type = FindLauncher(app, activityName);
            if (type == null)
            {
                Console.Error.WriteLine("No launcher activity for '" + app + "' among the loaded assemblies: the app head must be built and referenced (or given with --assembly).");
                return 2;
            }
            var label = type.GetCustomAttribute<ActivityAttribute>()?.Label
                ?? FindTypes(typeof(Activity)).Where(t => t.Namespace == type.Namespace).Select(t => t.GetCustomAttribute<ActivityAttribute>()?.Label).FirstOrDefault(l => l != null);
            // On a device the app's name is its application label: the [Application] attribute, else the manifest's.
            label = FindTypes(typeof(Android.App.Application)).Where(t => t.Assembly == type.Assembly).Select(t => t.GetCustomAttribute<ApplicationAttribute>()?.Label).FirstOrDefault(l => l != null)
                ?? Manifest(type.Assembly, "application", "label") ?? label;
            if (label != null) Xamarin.Essentials.EssentialsHost.AppName = label;
            // The package name here is the head assembly's name in lower case, while Android reads
            // it from the package attribute of the manifest's root element, which this host does
            // not consult.
            Xamarin.Essentials.EssentialsHost.PackageName = type.Assembly.GetName().Name.ToLowerInvariant();
            // The installed version is the manifest's versionName/versionCode, as Android's PackageInfo gives it.
            Xamarin.Essentials.EssentialsHost.VersionString = Manifest(type.Assembly, null, "versionName") ?? (type.Assembly.GetName().Version ?? new Version(1, 0)).ToString(3);
            Xamarin.Essentials.EssentialsHost.BuildString = Manifest(type.Assembly, null, "versionCode") ?? Xamarin.Essentials.EssentialsHost.BuildString;

            Looper.UnhandledException += (s, e) => Plugins.DialogConsole.Print("error", e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.Error.WriteLine("FATAL EXCEPTION: " + e.ExceptionObject);
            // When the last activity finishes, this host flushes output and exits the process with
            // code 0. Android keeps the process alive after its last activity finishes and ends it
            // only when the system reclaims it.
            ActivityManager.AllFinished += (s, e) =>
            {
                Plugins.DialogConsole.Print("app", "finished");
                Console.Out.Flush();
                Environment.Exit(0);
            };

            Plugins.DialogConsole.Print("app", "starting " + type.FullName);
            try
            {
                ActivityManager.Launch(type, extras);
            }
            catch (AggregateException ex) when (ex.InnerException != null)
            {
                // The launch failed in the app's code (Android would show "the app has stopped").
                Console.Error.WriteLine("FATAL EXCEPTION: main" + Environment.NewLine + ex.InnerException);
                return 3;
            }
            Commands.Settle();
            return new Commands(Console.In, Console.Out).Run();
        }

        private static int Usage(string error)
        {
            if (error != null) Console.Error.WriteLine(error);
            Console.Error.WriteLine("usage: AndroidHost controller|edata --data DIR [--camera IMAGE] [--extra KEY=VALUE ...] [--assembly PATH ...] [--activity TYPE]");
            return 1;
        }

        /// <summary>Loads the given assemblies and the app assemblies beside the host (its ProjectReferences).</summary>
        private static void LoadAssemblies(IEnumerable<string> paths)
        {
            foreach (var path in paths) Assembly.LoadFrom(Path.GetFullPath(path));
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name), StringComparer.OrdinalIgnoreCase);
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                var name = Path.GetFileNameWithoutExtension(file);
                if (loaded.Contains(name) || !name.StartsWith("Bratero", StringComparison.OrdinalIgnoreCase) && !name.StartsWith("ControllerApp", StringComparison.OrdinalIgnoreCase)
                    && !name.StartsWith("Velrirel", StringComparison.OrdinalIgnoreCase)) continue;
                try { Assembly.LoadFrom(file); loaded.Add(name); }
                catch (BadImageFormatException) { }
            }
        }

        private static Type FindLauncher(string app, string activityName)
        {
            var activities = FindTypes(typeof(Activity)).ToList();
            if (activityName != null) return activities.FirstOrDefault(t => t.FullName == activityName || t.FullName.Replace('+', '.') == activityName || t.Name == activityName);
            var (ns, fallback) = sApps[app];
            return activities.FirstOrDefault(t => t.FullName.StartsWith(ns, StringComparison.Ordinal) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? activities.FirstOrDefault(t => t.FullName == fallback);
        }

        /// <summary>An android: attribute of the manifest (or of its ELEMENT) that the head embeds as AndroidManifest.xml, if any.</summary>
        private static string Manifest(Assembly head, string element, string attribute)
        {
            using (var stream = head.GetManifestResourceStream("AndroidManifest.xml"))
            {
                if (stream == null) return null;
                var root = System.Xml.Linq.XDocument.Load(stream).Root;
                var node = element == null ? root : root?.Element(element);
                return (string)node?.Attribute(System.Xml.Linq.XName.Get(attribute, "http://schemas.android.com/apk/res/android"));
            }
        }

        internal static IEnumerable<Type> FindTypes(Type baseType)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                    if (!type.IsAbstract && baseType.IsAssignableFrom(type) && type.Assembly != baseType.Assembly) yield return type;
            }
        }
    }
}
