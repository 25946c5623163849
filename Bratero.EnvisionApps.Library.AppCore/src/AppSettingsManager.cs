/*
 * Reads an embedded JSON resource once, in a lazily created singleton, and serves its top-level
 * values as strings by key. Any failure while loading is swallowed and leaves the parsed object
 * null, after which every lookup returns an empty string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;

namespace Bratero.EnvisionApps.Library.AppCore
{
    public class AppSettingsManager
    {
        private static AppSettingsManager mInstance;
        private JObject mSecrets;

        private AppSettingsManager()
        {
            try
            {
                var assembly = typeof(AppSettingsManager).GetTypeInfo().Assembly;
                Stream stream = assembly.GetManifestResourceStream("Bratero.EnvisionApps.Library.AppCore.AppSettings.json");
                using (var reader = new System.IO.StreamReader(stream))
                {
                    mSecrets = JObject.Parse(reader.ReadToEnd());
                }
            }
            catch (Exception ex) { }
           
        }

        public static AppSettingsManager Settings
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new AppSettingsManager();
                }

                return mInstance;
            }
        }

        public string this[string name]
        {
            get
            {
                try
                {
                    // Only the text before the first colon is used, so 'A:B' reads the top-level
                    // entry 'A'.
                    var parts = name.Split(':');
                    return mSecrets[parts[0]].ToString();
                }
                catch (Exception ex)
                {
                    // Also reached for a missing key, since the JObject indexer yields null and
                    // ToString then throws.
                    return string.Empty;
                }
            }
        }
    }
}
