// Stand-in for Xamarin.Essentials Preferences, SecureStorage and VersionTracking: each keeps its values in a
// JSON file in the data folder (EssentialsHost.DataDirectory), so they outlive a restart of the app.
// SecureStorage is not encrypted here: the file is the device's keystore.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>A string dictionary saved as one JSON file in the data folder.</summary>
    internal sealed class JsonStore
    {
        private static readonly object sLock = new object();
        private readonly string mFileName;

        public JsonStore(string fileName)
        {
            mFileName = fileName;
        }

        public string Get(string key)
        {
            lock (sLock) return Load().TryGetValue(key, out var value) ? value : null;
        }

        public void Set(string key, string value)
        {
            lock (sLock)
            {
                var values = Load();
                values[key] = value;
                Save(values);
            }
        }

        public bool Remove(string key)
        {
            lock (sLock)
            {
                var values = Load();
                if (!values.Remove(key)) return false;
                Save(values);
                return true;
            }
        }

        private Dictionary<string, string> Load()
        {
            var path = EssentialsHost.PathOf(mFileName);
            if (!File.Exists(path)) return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
        }

        private void Save(Dictionary<string, string> values)
        {
            File.WriteAllText(EssentialsHost.PathOf(mFileName), JsonSerializer.Serialize(values));
        }
    }

    public static class Preferences
    {
        private static readonly JsonStore sStore = new JsonStore("preferences.json");

        public static int Get(string key, int defaultValue)
        {
            var value = sStore.Get(key);
            return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static bool Get(string key, bool defaultValue)
        {
            var value = sStore.Get(key);
            return value == null ? defaultValue : bool.Parse(value);
        }

        public static void Set(string key, int value) => sStore.Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, bool value) => sStore.Set(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public static class SecureStorage
    {
        private static readonly JsonStore sStore = new JsonStore("securestorage.json");

        /// <summary>The stored value, or null when the key has none.</summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(sStore.Get(key));

        public static Task SetAsync(string key, string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            sStore.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => sStore.Remove(key);
    }

    /// <summary>Remembers every app version that has run (in the data folder) and answers from that history.</summary>
    public static class VersionTracking
    {
        private const string VersionsKey = "VersionTracking.Versions";
        private static readonly JsonStore sStore = new JsonStore("versiontracking.json");
        private static bool sTracked;

        public static bool IsFirstLaunchEver { get; private set; }

        public static bool IsFirstLaunchForCurrentVersion { get; private set; }

        /// <summary>Records this launch; called once at app start (later calls do nothing).</summary>
        public static void Track()
        {
            if (sTracked) return;
            sTracked = true;
            var stored = sStore.Get(VersionsKey);
            var versions = stored == null ? new List<string>() : stored.Split('|').ToList();
            IsFirstLaunchEver = stored == null;
            IsFirstLaunchForCurrentVersion = !versions.Contains(AppInfo.VersionString);
            if (IsFirstLaunchForCurrentVersion)
            {
                versions.Add(AppInfo.VersionString);
                sStore.Set(VersionsKey, string.Join("|", versions));
            }
        }
    }
}
