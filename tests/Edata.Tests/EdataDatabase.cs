using System;
using System.IO;
using Bratero.IndustrialApps.Edata.Helpers;
using Xamarin.Essentials;
using Xunit;

// SQLiteHelper.DB is one static connection: the tests share it and run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Edata.Tests
{
    /// <summary>
    /// The app's offline database, made once in a temp folder as the landing page makes it.
    /// </summary>
    internal static class EdataDatabase
    {
        private static readonly object sLock = new object();
        private static string sPath;

        public static string Path
        {
            get
            {
                lock (sLock)
                {
                    if (sPath == null)
                    {
                        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edata-tests-" + Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(folder);
                        EssentialsHost.DataDirectory = folder;
                        sPath = System.IO.Path.Combine(folder, "Edata.db3");
                        SQLiteHelper.CreateTables(sPath);
                    }
                    return sPath;
                }
            }
        }

        /// <summary> Makes sure the database exists; each test uses its own site ids. </summary>
        public static void Open() => _ = Path;
    }
}
