// Stand-in for Xamarin.Essentials AppInfo, DeviceInfo, DevicePlatform, AppTheme, FileSystem, Platform,
// Permissions and FeatureNotSupportedException: values of the device the host describes (EssentialsHost).
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public enum AppTheme
    {
        Unspecified,
        Light,
        Dark
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string mName;

        private DevicePlatform(string name)
        {
            mName = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public bool Equals(DevicePlatform other) => string.Equals(mName, other.mName, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => mName == null ? 0 : mName.GetHashCode();

        public override string ToString() => mName ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class AppInfo
    {
        public static string Name => EssentialsHost.AppName;

        public static string PackageName => EssentialsHost.PackageName;

        public static string VersionString => EssentialsHost.VersionString;

        public static string BuildString => EssentialsHost.BuildString;

        public static AppTheme RequestedTheme => EssentialsHost.RequestedTheme;
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => EssentialsHost.Platform;

        public static string Model => EssentialsHost.Model;

        public static Version Version => EssentialsHost.Version;
    }

    public static class FileSystem
    {
        /// <summary>The app's private files folder ("files" in the data folder).</summary>
        public static string AppDataDirectory
        {
            get
            {
                var path = EssentialsHost.PathOf("files");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class Platform
    {
        /// <summary>The activity passed at start (an Android Activity in the heads).</summary>
        private static object sCurrentActivity;

        public static void Init(object activity, object bundle)
        {
            sCurrentActivity = activity;
        }

        /// <summary>Permission answers arrive through Plugin.Permissions here, so none is pending in this class.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Array grantResults)
        {
        }
    }

    /// <summary>Named by `using static Xamarin.Essentials.Permissions` in the Android head; nothing of it is called.</summary>
    public static class Permissions
    {
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }

        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }
}
