/*
 * Implements file helpers for the shared layer on Android public external storage. Images go under
 * the Pictures directory, and documents and logs under the Documents directory. Some methods take
 * a folder name and build the path themselves, while DeleteFile, MoveFile, DoesFileAtPathExist and
 * CreateCopy's source take full paths. Several methods catch exceptions and report failure as an
 * empty string or null, or not at all. CompressImage and CompressedImage downsample a picture and
 * block the caller until its bytes are ready. CompressImage writes the result back through
 * SaveImage.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Helpers;
using Environment = Android.OS.Environment;
using Path = System.IO.Path;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.Edata.Droid.AutoSync.FileSystem))]

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    public class FileSystem : IFileSystem
    {
        /// <summary>
        /// lock Object.
        /// </summary>
        private static readonly Object mLocker = new Object();


        /// <summary>
        /// Declared async but has no await, so the write runs synchronously on the caller's thread.
        /// </summary>
        public async Task<string> SaveImage(string folderName, string fileName,
            byte[] bytes)
        {
            var pictures =
                Environment.GetExternalStoragePublicDirectory(
                    Environment.DirectoryPictures);

            // Path.Combine ignores the Pictures path when folderName is rooted. CompressImage
            // relies on this to save next to the original image.
            var targetFolder = Path.Combine(pictures.AbsolutePath, folderName);
            string filePath = string.Empty;
            // Null or empty bytes write nothing, and the method returns an empty string.
            if (bytes != null && bytes.Length > 0)
            {
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
                // ".jpg" is always appended, so callers pass the name without an extension. An
                // existing file with that name is overwritten.
                filePath = Path.Combine(targetFolder, fileName + ".jpg");
                File.WriteAllBytes(filePath, bytes);

                
            }

            return filePath;
        }

        /// <summary>
        /// Returns null when the folder or file is missing. Unlike SaveImage, nothing is appended
        /// to fileName, so a file saved by SaveImage must be read back with ".jpg" included.
        /// </summary>
        public byte[] ReadFile(string folderName, string fileName)
        {
            string path = string.Empty;
            var pictures =
                 Environment.GetExternalStoragePublicDirectory(
                     Environment.DirectoryPictures);

            var targetFolder = Path.Combine(pictures.AbsolutePath, folderName);
            byte[] bytes = null;
            // The name is used as given.
            path = Path.Combine(targetFolder, fileName);
            if (Directory.Exists(targetFolder) && File.Exists(path))
            {
                bytes = File.ReadAllBytes(path);
            }
            return bytes;
        }

        /// <summary>
        /// Create Copy of Existing image and returns the new image path.
        /// </summary>
        /// <returns>Copied file path.</returns>
        /// <param name="folderName">Folder name.</param>
        /// <param name="existingFileName">Existing file name.</param>
        /// <param name="newFileName">New file name.</param>
        public string CreateCopy(string folderName, string existingFileName, string newFileName)
        {
            var pictures =
                Environment.GetExternalStoragePublicDirectory(
                    Environment.DirectoryPictures);

            // The target folder is created even when the source turns out to be missing.
            var targetFolder = Path.Combine(pictures.AbsolutePath, folderName);

            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }

            string path = Path.Combine(targetFolder, newFileName);

            // existingFileName is checked as a path by itself and is not combined with the
            // Pictures folder.
            if (File.Exists(existingFileName))
            {
                // When the two strings are equal, no copy is made, yet the combined target path is
                // still returned.
                if (newFileName != existingFileName)
                {
                    // Overwrites any file already at the target path.
                    File.Copy(existingFileName, path, true);
                }
            }
            else
            {
                // An empty string tells the caller the source did not exist.
                path = string.Empty;
            }
            return path;
        }

        /// <summary>
        /// Copy File to Documents Directory.
        /// </summary>
        /// <returns>Return Target Directory path.</returns>
        /// <param name="currentFolder">Current folder Name.</param>
        /// <param name="currentFileName">Current file Name.</param>
        /// <param name="targetDirectoryPath">Target Directory Path.</param>
        /// <param name="deleteSource">True/False to Enable/Disable Delete the source file.</param>
        public string CopyFileToFolder(string currentFolder, string currentFileName, string targetDirectoryPath, bool deleteSource = false)
        {
            string currentPath = null;
            try
            {
                // Both the source and the target live under the Documents directory. Empty names
                // leave the result null.
                if (!string.IsNullOrEmpty(currentFileName) && !string.IsNullOrEmpty(targetDirectoryPath))
                {
                    var path =
                    Environment.GetExternalStoragePublicDirectory(
                        Environment.DirectoryDocuments);

                    var currentFolderPath = Path.Combine(path.AbsolutePath, currentFolder);

                    if (Directory.Exists(currentFolderPath))
                    {
                        var sourceFile = Path.Combine(currentFolderPath, currentFileName);

                        if (File.Exists(sourceFile))
                        {
                            // Set before copying, so the method returns this path whenever the
                            // source file exists. An exception during the copy or delete turns it
                            // back to null.
                            currentPath = Path.Combine(path.AbsolutePath, targetDirectoryPath);

                            if (!Directory.Exists(targetDirectoryPath))
                            {
                                // CreateDirectory does nothing when currentPath already exists.
                                Directory.CreateDirectory(currentPath);
                            }

                            if (sourceFile != targetDirectoryPath)
                            {
                                // The file keeps its name in the target folder and overwrites any
                                // file already there.
                                File.Copy(sourceFile, Path.Combine(currentPath, currentFileName), true);
                                if (deleteSource)
                                {
                                    // Deleting after a successful copy turns the call into a move.
                                    File.Delete(sourceFile);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure yields null, and a partly finished copy is not undone.
                currentPath = null;
            }

            return currentPath;
        }

        public void CopyFileToDocuments(string filePath, string destFileName, string targetFolderName)
        {
            try
            {
                // The source is a full path, and the destination folder sits under Documents.
                if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(targetFolderName) && File.Exists(filePath))
                {
                    var directoryPath =
                    Environment.GetExternalStoragePublicDirectory(
                        Environment.DirectoryDocuments);

                    var path = Path.Combine(directoryPath.AbsolutePath, targetFolderName);

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    var destinationpath = Path.Combine(path, destFileName);

                    // This overload does not overwrite. If the destination exists, it throws, the
                    // catch swallows it, and nothing is copied.
                    File.Copy(filePath, destinationpath);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Delete a file if it exists.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void DeleteFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// Move a file, replacing an existing target file.
        /// </summary>
        /// <param name="oldFileName">Old file path.</param>
        /// <param name="newFileName">New file path.</param>
        public void MoveFile(string oldFileName, string newFileName)
        {
            if (File.Exists(oldFileName))
            {
                // File.Move without an overwrite flag throws when the target exists, so the old
                // target is deleted first. The same-path check keeps the source from being
                // deleted.
                if (File.Exists(newFileName) && oldFileName != newFileName)
                {
                    File.Delete(newFileName);
                }

                // A missing source makes the whole call do nothing.
                File.Move(oldFileName, newFileName);
            }
        }

        /// <summary>
        /// Delete Folder.
        /// </summary>
        /// <param name="folderName">Folder name.</param>
        public void DeleteFolder(string folderName)
        {
            var pictures =
                Environment.GetExternalStoragePublicDirectory(
                    Environment.DirectoryPictures);

            var targetFolder = Path.Combine(pictures.AbsolutePath, folderName);

            if (Directory.Exists(targetFolder))
            {
                // Recursive delete of the folder under Pictures, including everything inside it.
                Directory.Delete(targetFolder, true);
            }
        }

        /// <summary>
        /// Write logs to a file in Documents Directory.
        /// </summary>
        /// <returns>void.</returns>
        public void Log(string message)
        {
            try
            {
                // Appends to a fixed log file in that subfolder of Documents. Any failure,
                // including the retry in WriteToFile, is swallowed.
                WriteToFile(App.MAGICWAND_IMAGES_FOLDER_NAME, "MagicWandLogs.txt", message);
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Determines if file at passed in file paht exists.
        /// </summary>
        /// <returns>True or False if file exists or not.</returns>
        public bool DoesFileAtPathExist(string filePath)
        {
            // File.Exists returns false for null, empty or invalid paths instead of throwing.
            if (File.Exists(filePath))
            {
                return true;
            }
            return false;
        }


        public void LogCameraParams(string folderName, string fileName, string contents)
        {
            try
            {
                // Same append-and-retry path as Log, but the caller picks the folder and file.
                WriteToFile(folderName, fileName, contents);
            }
            catch (Exception e)
            {

            }
        }
        public string CompressImage(string imagepath)
        {
            // InSampleSize 4 decodes at a quarter of the width and height, for example 4000x3000
            // to 1000x750, which is one sixteenth of the pixels.
            BitmapFactory.Options options = new BitmapFactory.Options()
            {
                InSampleSize = 4,
                InJustDecodeBounds = false,
            };
            var imageName = Path.GetFileNameWithoutExtension(imagepath);
            // A full directory path, so SaveImage writes into the original's folder: ".../a.jpg"
            // gives ".../a_Compressed.jpg".
            var folderName = Path.GetDirectoryName(imagepath);
            var compressedImage = BitmapFactory.DecodeFile(imagepath, options);
            // StartNew with an async lambda returns a Task<Task<string>>, so .Result.Result blocks
            // the caller twice, first for the outer task and then for the inner one.
            string path = Task.Factory.StartNew(new Func<Task<string>>(async() =>
            {
                return await SaveImage(folderName, imageName + "_Compressed", compressedImage.BitmapToBytes().Result);
            })).Result.Result;
            return path;

        }
        public byte[] CompressedImage(string imagepath)
        {
            BitmapFactory.Options options = new BitmapFactory.Options()
            {
                InSampleSize = 4,
                InJustDecodeBounds = false,
            };
            // Same downsampling as CompressImage, but the bytes are returned and not written to
            // disk.
            var compressedImage = BitmapFactory.DecodeFile(imagepath, options);
            byte[] result = null;
            // Task.Run then Wait blocks the caller until the bytes are ready. An exception inside
            // the task comes out of Wait as an AggregateException.
            Task task = Task.Run(async () => { result = await compressedImage.BitmapToBytes(); });
            task.Wait();
            return result;
        }

        /// <summary>
        /// Gets the Documents folder path
        /// </summary>
        /// <returns>Absolute filepath of used folder</returns>
        public string GetAbsoluteFolderPath()
        {
            return Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDocuments).AbsolutePath;
        }

        /// <summary>
        /// Appends text to a file under Documents, or under a subfolder of it when folderName is
        /// not empty, creating the folder if needed.
        /// </summary>
        private void WriteToFile(string folderName, string fileName, string contents)
        {
            string targetFolder =
               Environment.GetExternalStoragePublicDirectory(
                   Environment.DirectoryDocuments).AbsolutePath;

            if (!string.IsNullOrEmpty(folderName))
            {
                targetFolder = Path.Combine(targetFolder, folderName);
            }

            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }

            var path = Path.Combine(targetFolder, fileName);

            try
            {
                // The leading newline puts each entry on its own line, so a new file starts with
                // an empty line.
                File.AppendAllText(path, "\n" + contents);
            }
            catch (Exception exp)
            {
                // On a failed append, the MediaStore row whose file path column (_data) equals
                // this path is deleted, then the append is tried once more.
                var whereClause = "_data=?";
                var whereArgs = new string[] { path };
                Android.App.Application.Context.ContentResolver.Delete(MediaStore.Files.GetContentUri("external"),
                              whereClause,
                              whereArgs);
                // A second failure is not caught here and reaches Log or LogCameraParams, which
                // swallow it.
                File.AppendAllText(path, "\n" + contents);
            }
        }

    }
}
