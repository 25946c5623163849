/*
 * Persists JSON models, log text and other files in the app's personal folder, and reads or
 * deletes images at arbitrary paths. A single static lock serializes Save, Load, logging,
 * DeleteFile and each deletion in DeleteAllLocalFiles across all instances. A write and a read of
 * the same file therefore cannot interleave, while the existence checks and image methods run
 * without the lock. Load, logging and the image methods turn failures into default, null or text
 * results, while Save and DeleteFile let exceptions escape.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using AndroidX.Core.Content;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Newtonsoft.Json;
using File = System.IO.File;
using Path = System.IO.Path;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class FileStore : IFileStore
    {
        public static void Init()
        { }

        /// <summary>
        /// Static, so every FileStore instance shares the same lock.
        /// </summary>
        static object mLocker = new object();

        public bool Save<T>(T model, string fileName)
        {
            lock (mLocker)
            {
                var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
                var filePath = System.IO.Path.Combine(folderPath, fileName);
                // Overwrites the whole file. Serialization or I/O errors propagate, so true is
                // returned only after the write finishes.
                File.WriteAllText(filePath, JsonConvert.SerializeObject(model));
                return true;
            }
        }

        public T Load<T>(string fileName)
        {
            try
            {
                lock (mLocker)
                {
                    var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
                    var filePath = System.IO.Path.Combine(folderPath, fileName);

                    // A missing file, empty content or any exception, including malformed JSON,
                    // yields default(T), for example null for reference types.
                    if (File.Exists(filePath))
                    {
                        var contents = File.ReadAllText(filePath);
                        if (!string.IsNullOrEmpty(contents))
                        {
                            return JsonConvert.DeserializeObject<T>(contents);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return default(T);
        }
        public void Log(string message, string fileName)
        {
            LogSync(message, fileName);
        }

        private void LogSync(string message, string fileName)
        {
            // Only IOException is swallowed; other exceptions from logging reach the caller.
            try
            {
                lock (mLocker)
                {
                    var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
                    var filePath = System.IO.Path.Combine(folderPath, fileName);

                    if (!System.IO.File.Exists(filePath))
                    {
                        // Creates the file first when it is absent, so the append writer always
                        // opens an existing file.
                        System.IO.File.Create(filePath).Dispose();
                    }

                    using (System.IO.StreamWriter stream = new System.IO.StreamWriter(filePath, true))
                    {
                        // The leading "\r\n" plus WriteLine's own newline put a line break before
                        // and after every entry.
                        stream.WriteLine("\r\n" + message);
                    }
                }
            }
            catch (System.IO.IOException)
            {
            }
        }

        static bool IsLocalFileExists(string fileName)
        {
            var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
            var filePath = System.IO.Path.Combine(folderPath, fileName);

            if (File.Exists(filePath))
            {
                return true;
            }
            return false;
        }

        public bool IsFileExists(string fileName)
        {
            return IsLocalFileExists(fileName);
        }
        public bool DoesFileAtPathExist(string filePath)
        {
            // Takes a full path, unlike IsFileExists, which resolves a name inside the personal
            // folder.
            return File.Exists(filePath);
        }
        public void DeleteFile(string fileName)
        {
            lock (mLocker)
            {
                var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
                var filePath = System.IO.Path.Combine(folderPath, fileName);
                // File.Delete does not fail on a missing file; other I/O errors propagate.
                File.Delete(filePath);
            }
        }

        public string DeleteImage(string imageFilePath)
        {
            string tempText = null;

            try
            {                
                // When the file is absent or write permission is not granted, nothing is deleted
                // and null is returned.
                if (File.Exists(imageFilePath) && ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                {
                    File.Delete(imageFilePath);
                }                
            }
            catch (Exception ex)
            {
                // On failure the returned text describes the exception. The file is then removed
                // through the media store by matching its absolute path in the _data column.
                tempText += "Exception while deleting file. Filename: " + imageFilePath + ". Exception: " + ex.Message + ".\nStackTrace: " + ex.StackTrace + ". \nType: " + ex.GetType().Name + " ";
                var context = global::Android.App.Application.Context;
                Java.IO.File file = new Java.IO.File(imageFilePath);
                string whereClause = "_data=?";
                string[] whereArgs = new string[] { file.AbsolutePath };
                global::Android.Content.ContentResolver resolver = context.ContentResolver;
                global::Android.Net.Uri uri = MediaStore.Files.GetContentUri("external");
                if (file.Exists())
                {
                    resolver.Delete(uri, whereClause, whereArgs);
                    tempText += "\nDeleted the file " + imageFilePath + " using ContentResolver";
                }
            }

            // Null means no exception occurred; non-null text reports a failure and, if the
            // fallback ran, its outcome.
            return tempText;
        }

        public async Task<byte[]> ReadImage(string imageFilePath)
        {
            try
            {
                if (File.Exists(imageFilePath))
                {
                    var options = new BitmapFactory.Options();

                    var originalImage = await BitmapFactory.DecodeFileAsync(imageFilePath, options);
                    if (originalImage != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // The decoded image is re-encoded as PNG, so the bytes are PNG
                            // whatever the source format; PNG ignores the quality value.
                            await originalImage.CompressAsync(global::Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
                            return stream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Null for a missing file, an undecodable image or any exception.
            return null;
        }

        public void DeleteAllLocalFiles()
        {
            var folderPath = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
            // Only top-level files are removed; subdirectories and their contents stay.
            var files = Directory.GetFiles(folderPath);

            foreach (var file in files)
            {
                // The lock is taken per file, so other locked operations can run between
                // deletions.
                lock (mLocker)
                {
                    File.Delete(file);
                }
            }
        }
    }
}
