/*
 * File helpers on shared external storage. SaveFile keeps one JSON file per name in
 * Documents/Alarms, returns what was stored before and writes the new model. SaveFileToGallery
 * writes image bytes to the public Pictures folder, or to its EmailAttachments subfolder, under a
 * timestamped name, and asks the media scanner to index gallery images. DeleteFile removes one
 * file, and DeleteFolder removes a Pictures subfolder along with each image's media store entry.
 */
using System;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using AndroidX.Core.Content;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Newtonsoft.Json;
using AndroidPath = Android.OS.Environment;

namespace ControllerApp.Droid.Dependencies
{
    public class FileSystem : Bratero.EnvisionApps.ControllerApp.Dependencies.IFileSystem
    {
        /// <summary>
        /// Returns the previously saved value for fileName when that file exists and parses as T,
        /// and otherwise returns the passed model. In both cases the file is then overwritten with
        /// the model; for example, a first call with A returns A and stores it, and a later call
        /// with B returns A and stores B.
        /// </summary>
        public T SaveFile<T>(string fileName, T model)
        {
            T result = model;

            var documentsPath = AndroidPath.GetExternalStoragePublicDirectory(AndroidPath.DirectoryDocuments);
            documentsPath.Mkdirs();


            if (!Directory.Exists(Path.Combine(documentsPath.AbsolutePath, "Alarms")))
            {
                Directory.CreateDirectory(Path.Combine(documentsPath.AbsolutePath, "Alarms"));
            }
            string filename = Path.Combine(Path.Combine(documentsPath.AbsolutePath, "Alarms"), fileName + ".txt");

            if (File.Exists(filename))
            {
                try
                {
                    var dataString = File.ReadAllText(filename);
                    result = JsonConvert.DeserializeObject<T>(dataString);
                }
                catch (Exception)
                {
                    // A file that cannot be read or parsed is deleted, and the caller gets the
                    // passed model back.
                    File.Delete(filename);
                    this.DeleteFile(filename);
                }
            }

            var jModel = JsonConvert.SerializeObject(model);
            File.WriteAllText(filename, jModel);

            return result;
        }

        /// <summary>
        /// Returns the full path of the written image, or an empty string when imageData is null.
        /// </summary>
        public string SaveFileToGallery(string filename, byte[] imageData, bool forEmailAttachment)
        {
            string path = string.Empty;

            if (imageData != null)
            {
                Java.IO.File directory = AndroidPath.GetExternalStoragePublicDirectory(AndroidPath.DirectoryPictures);
                directory.Mkdirs();

                var currentPath = directory.AbsolutePath;

                if (forEmailAttachment)
                {
                    currentPath = Path.Combine(currentPath, "EmailAttachments");
                }

                if (!Directory.Exists(currentPath))
                {
                    Directory.CreateDirectory(currentPath);
                }

                // The name is filename, an underscore, a timestamp from year down to milliseconds,
                // and .png. Saves under the same name in different milliseconds therefore land in
                // separate files.
                string currentFileName = $"{filename}{DateTime.Now.ToString("_yyyyMMddHHmmssfff")}.png";
                var sdCardPath = Path.Combine(currentPath, currentFileName);

                // OpenOrCreate combined with the seek to the end means that, if a file already has
                // this path, the bytes are appended to it rather than replacing it.
                using (var fileStream = File.Open(sdCardPath, FileMode.OpenOrCreate))
                {
                    fileStream.Seek(0, SeekOrigin.End);
                    fileStream.Write(imageData, 0, imageData.Length);
                }
                //Media scanner to work and show it in gallery
                if(!string.IsNullOrEmpty(sdCardPath) && !forEmailAttachment)
                {
                    const string eventName = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
                    var mediaScanIntent = new Intent(eventName);
                    mediaScanIntent.SetData(global::Android.Net.Uri.FromFile(new Java.IO.File(sdCardPath)));
                    global::Android.App.Application.Context.SendBroadcast(mediaScanIntent);
                }
                path = sdCardPath;
            }

            return path;
        }

        /// <summary>
        /// Deletes only when the file exists and read external storage permission is granted; the
        /// result tells whether the file was deleted.
        /// </summary>
        public bool DeleteFile(string filePath)
        {
            if (File.Exists(filePath) && ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, global::Android.Manifest.Permission.ReadExternalStorage) == Permission.Granted)
            {
                File.Delete(filePath);
                return true;
            }

            return false;
        }

        public bool DeleteFolder(string folderNameInPictures)
        {
            var picturesPath = AndroidPath.GetExternalStoragePublicDirectory(AndroidPath.DirectoryPictures);
            var folderToDelete = System.IO.Path.Combine(picturesPath.AbsolutePath, folderNameInPictures);

            if (Directory.Exists(folderToDelete))
            {
                var images = Directory.GetFiles(folderToDelete);

                foreach (var image in images)
                {
                    var resolver = global::Android.App.Application.Context.ContentResolver;
                    // Removes the gallery entry whose stored file path matches this image, so the
                    // image no longer appears in the gallery once the file is gone.
                    resolver.Delete(MediaStore.Images.Media.ExternalContentUri, "_data=?", new[] { image });// to remove the file from gallery

                    if (File.Exists(image))
                    {
                        File.Delete(image);
                    }
                }

                try
                {
                    Directory.Delete(folderToDelete, true); // deleting the folder, including any subdirectories
                }
                catch (Exception)
                {
                    // ignored
                }

                // True means the folder existed, even if the recursive delete above threw and the
                // error was ignored.
                return true;
            }

            return false;
        }
    }
}
