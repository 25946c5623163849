// Stand-in for Xamarin.Essentials: the device the app runs on. The host that starts an app sets these
// (the data folder first); every other class of this stand-in reads them.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class EssentialsHost
    {
        private static string sDataDirectory = Path.Combine(Path.GetTempPath(), "xamarin-essentials");
        private static NetworkAccess sNetworkAccess = NetworkAccess.Internet;

        /// <summary>The folder that holds the app's files, preferences, secure storage and version history.</summary>
        public static string DataDirectory
        {
            get
            {
                Directory.CreateDirectory(sDataDirectory);
                return sDataDirectory;
            }
            set => sDataDirectory = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>The network state; setting a new one raises Connectivity.ConnectivityChanged.</summary>
        public static NetworkAccess NetworkAccess
        {
            get => sNetworkAccess;
            set
            {
                if (sNetworkAccess == value) return;
                sNetworkAccess = value;
                Connectivity.OnConnectivityChanged(value);
            }
        }

        public static string AppName { get; set; } = EntryAssemblyName().Name;

        public static string PackageName { get; set; } = EntryAssemblyName().Name;

        public static string VersionString { get; set; } = (EntryAssemblyName().Version ?? new Version(1, 0)).ToString(3);

        public static string BuildString { get; set; } = (EntryAssemblyName().Version ?? new Version(1, 0)).Revision.ToString();

        public static AppTheme RequestedTheme { get; set; } = AppTheme.Light;

        /// <summary>The apps run as their Android builds.</summary>
        public static DevicePlatform Platform { get; set; } = DevicePlatform.Android;

        public static string Model { get; set; } = Environment.MachineName;

        public static Version Version { get; set; } = Environment.OSVersion.Version;

        private static AssemblyName EntryAssemblyName()
            => (Assembly.GetEntryAssembly() ?? typeof(EssentialsHost).Assembly).GetName();

        internal static string PathOf(string fileName) => Path.Combine(DataDirectory, fileName);
    }
}
