/*
 * Runs FileStore against a throwaway folder. The Personal special folder is derived from HOME, so
 * the constructor points HOME at a new temp directory, and Dispose restores the old value and
 * deletes that directory. xUnit builds a new instance for each test, so no test sees another's
 * files.
 */
using System;
using System.IO;
using Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies;
using Xunit;

namespace ControllerCore.Tests
{
    /// <summary>
    /// 009 FileStore in the app's files folder (Environment.SpecialFolder.Personal, which is HOME/Documents on
    /// .NET for Linux; HOME is pointed at a temp folder as the Android host does).
    /// </summary>
    public class FileStoreTests : IDisposable
    {
        private readonly string mHome = Path.Combine(Path.GetTempPath(), "controllercore-home-" + Guid.NewGuid());
        private readonly string mFiles;
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures HOME before it is
        /// replaced.
        /// </summary>
        private readonly string mOldHome = Environment.GetEnvironmentVariable("HOME");
        private readonly FileStore mStore = new FileStore();

        public class Site
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public FileStoreTests()
        {
            Directory.CreateDirectory(Path.Combine(mHome, "Documents"));
            Environment.SetEnvironmentVariable("HOME", mHome);
            // Read only after HOME is set, so it resolves inside the temp folder.
            mFiles = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // DeleteAllLocalFiles empties the Personal folder: never run against the real one.
            if (!mFiles.StartsWith(mHome))
                throw new InvalidOperationException("Personal folder is not the test folder");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", mOldHome);
            Directory.Delete(mHome, true);
        }

        [Fact]
        public void SavedModelLoadsBackUntilDeleted()
        {
            Assert.True(mStore.Save(new Site { Id = 4, Name = "North" }, "site.txt"));

            var site = mStore.Load<Site>("site.txt");
            Assert.Equal((4, "North"), (site.Id, site.Name));
            Assert.True(mStore.IsFileExists("site.txt"));

            mStore.DeleteFile("site.txt");
            Assert.Null(mStore.Load<Site>("site.txt"));
            Assert.False(mStore.IsFileExists("site.txt"));
        }

        [Fact]
        public void UnreadableFileLoadsAsDefault()
        {
            // Malformed JSON loads as the type's default, null here; a missing file read as int
            // gives 0.
            File.WriteAllText(Path.Combine(mFiles, "bad.txt"), "{not json");

            Assert.Null(mStore.Load<Site>("bad.txt"));
            Assert.Equal(0, mStore.Load<int>("missing.txt"));
        }

        [Fact]
        public void LogAppendsEachMessageOnANewLineAndDeleteAllEmptiesTheFolder()
        {
            mStore.Log("first", "logs.txt");
            mStore.Log("second", "logs.txt");

            // Each Log call writes a CRLF, the message and Environment.NewLine, so two calls give
            // the string shown; NewLine is LF on Linux.
            Assert.Equal("\r\nfirst" + Environment.NewLine + "\r\nsecond" + Environment.NewLine, File.ReadAllText(Path.Combine(mFiles, "logs.txt")));

            mStore.DeleteAllLocalFiles();
            Assert.Empty(Directory.GetFiles(mFiles));
        }
    }
}
