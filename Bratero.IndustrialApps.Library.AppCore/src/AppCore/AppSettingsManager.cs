/*
 * Loads the embedded AppSettings.json resource once, on first use, into a JSON object and serves
 * top-level values by name through a string indexer.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;

namespace AppCore
{
    public class AppSettingsManager
    {
        private static AppSettingsManager mInstance;
        JObject mSecrets;

        private AppSettingsManager()
        {
            try
            {
                var assembly = typeof(AppSettingsManager).GetTypeInfo().Assembly;
                var absolutePath = Path.GetFullPath("AppSettings.json");
                using (var stream = new StreamReader(assembly.GetManifestResourceStream("Bratero.IndustrialApps.Library.AppCore.AppSettings.json")))
                {
                    var text = stream.ReadToEnd();
                    mSecrets = JObject.Parse(text);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The first read builds the instance. If loading throws, the exception reaches the caller
        /// and mInstance stays null, so the next read tries again.
        /// </summary>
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

        /// <summary>
        /// Only the part before the first colon is looked up, so "A:B" returns the top-level value
        /// of A. A missing key or any error yields an empty string.
        /// </summary>
        public string this[string name]
        {
            get
            {
                try
                {
                    var keyParts = name.Split(':');
                    return mSecrets[keyParts[0]].ToString();

                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }
    }
}
