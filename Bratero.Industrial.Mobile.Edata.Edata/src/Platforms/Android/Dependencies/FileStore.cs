using Android.OS;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies
{
    public class FileStore : IFileStore
    {

        /// <summary>
        /// MethodName:SaveImage
        /// Description:Saves the processed image in the specified directory with file name
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="fileName"></param>
        /// <param name="bytes"></param>       
        /// <returns></returns>
        public async Task<string> SaveImage(string folderName, string fileName, byte[] bytes)
        {
            string filepath = string.Empty;
            // Images go to a folder under the public Pictures directory; the ".jpg" suffix is
            // added whatever the bytes hold.
            string directoryPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath, folderName);
            // With null or empty bytes nothing is written and an empty path is returned.
            if (bytes != null && bytes.Length > 0)
            {
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                filepath = Path.Combine(directoryPath, fileName + ".jpg");
                File.WriteAllBytes(filepath, bytes);
            }
            return filepath;
        }

        /// <summary>
        /// Reads the file as a Byte array from the specified file name
        /// </summary>
        /// <param name="folderName">folder</param>
        /// <param name="fileName">fileName</param>
        /// <returns>file content as a byte array</returns>
        public byte[] ReadFile(string folderName, string fileName)
        {
            string filepath = string.Empty;
            string directoryPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath, folderName);
            byte[] bytes = null;
            filepath = Path.Combine(directoryPath, fileName);
            // Returns null when the folder or the file is absent.
            if (Directory.Exists(directoryPath) && File.Exists(filepath))
            {
                bytes = File.ReadAllBytes(filepath);
            }
            return bytes;
        }

        /// <summary>
        /// Method Name: CreateCopy
        /// Description: This method was introduced to create image from a file path to process further
        /// </summary>
        /// <param name="folderName">folder</param>
        /// <param name="existingFileName">The existing FileName</param>
        /// <param name="newFileName">The new FileName</param>
        /// <returns>returns the file path</returns>
        public string CreateCopy(string folderName, string existingFileName, string newFileName)
        {
            string rootPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath, folderName);
            if (!Directory.Exists(rootPath))
                Directory.CreateDirectory(rootPath);
            string fileName = Path.Combine(rootPath, newFileName);
            // Here existingFileName must be a full path, while newFileName is only a name inside
            // the folder; a missing source gives an empty string.
            if (File.Exists(existingFileName))
            {
                if (newFileName != existingFileName)
                {
                    // An existing target file is overwritten.
                    File.Copy(existingFileName, fileName, true);
                }
            }
            else
            {
                fileName = string.Empty;
            }
            return fileName;
        }
        /// <summary>
        /// Method Name: CopyFileToFolder
        /// Description: Copies a file from a folder in Documents to another folder in Documents
        /// </summary>
        /// <param name="currentFolder">source folder path</param>
        /// <param name="currentFileName">source file path</param>
        /// <param name="targetDirectoryPath">target folder path</param>
        /// <param name="deleteSource">delete source file</param>
        /// <returns>returns the file path</returns>
        public string CopyFileToFolder(string currentFolder, string currentFileName, string targetDirectoryPath, bool deleteSource = false)
        {

            string folderPath = null;
            try
            {
                // Both folders are taken relative to the public Documents directory. Any exception
                // is swallowed, and null is returned when the copy does not happen.
                if (!string.IsNullOrEmpty(currentFileName) && !string.IsNullOrEmpty(targetDirectoryPath))
                {
                    string rootPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDocuments).AbsolutePath, currentFolder);
                    if (Directory.Exists(rootPath))
                    {
                        var sourceFilename = Path.Combine(rootPath, currentFileName);
                        if (File.Exists(sourceFilename))
                        {
                            folderPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDocuments).AbsolutePath, targetDirectoryPath);
                            if (!Directory.Exists(targetDirectoryPath))
                                Directory.CreateDirectory(folderPath);
                            if (sourceFilename != targetDirectoryPath)
                            {
                                // The target copy is overwritten if present, and the source is
                                // deleted only after the copy succeeds.
                                File.Copy(sourceFilename, Path.Combine(folderPath, currentFileName), true);
                                if (deleteSource)
                                {
                                    File.Delete(sourceFilename);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                folderPath = null;
            }
            return folderPath;
        }

        /// <summary>
        /// Method Name: CopyFileToDocuments
        /// Description: Copies a file into the specified folder in Documents
        /// </summary>
        /// <param name="filePath">source file path</param>
        /// <param name="destFileName">target file name</param>
        /// <param name="targetFolderName">target folder name</param>
        public void CopyFileToDocuments(string filePath, string destFileName, string targetFolderName)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(targetFolderName))
                {
                    if (File.Exists(filePath))
                    {
                        string folderPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDocuments).AbsolutePath, targetFolderName);
                        if (!Directory.Exists(folderPath))
                            Directory.CreateDirectory(folderPath);
                        string targetFilename = Path.Combine(folderPath, destFileName);
                        // No overwrite flag is passed, so an existing target throws, and the
                        // exception is swallowed.
                        File.Copy(filePath, targetFilename);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method Name: DeleteFile
        /// Description: This method was introduced to delete File
        /// </summary>
        /// <param name="fileName">The fileName that has to be deleted</param>
        public void DeleteFile(string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
        }
        /// <summary>
        /// Method Name: MoveFile
        /// Description: This method was introduced to move one File to another
        /// </summary>
        /// <param name="oldFileName">The old FileName</param>
        /// <param name="newFileName">The new FileName</param>
        public void MoveFile(string oldFileName, string newFileName)
        {
            if (File.Exists(oldFileName))
            {
                // An existing target is deleted first so the move does not fail on it; moving a
                // file onto itself skips the delete.
                if (File.Exists(newFileName))
                {
                    if (oldFileName != newFileName)
                    {
                        File.Delete(newFileName);
                    }
                }
                File.Move(oldFileName, newFileName);
            }
        }
        /// <summary>
        /// Method Name: DeleteFolder
        /// Description: This method was introduced to delete folder
        /// </summary>
        /// <param name="folderName">folder that has to be deleted</param>
        public void DeleteFolder(string folderName)
        {
            string rootPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryPictures).AbsolutePath, folderName);
            if (Directory.Exists(rootPath))
                Directory.Delete(rootPath, true);
        }
        /// <summary>
        /// Appends the message to the log file
        /// </summary>
        /// <param name="message">Exception Message</param>
        public void Log(string message)
        {
            try
            {
                // Logging never throws back to the caller; a failed write is silently lost.
                WriteToFile(App.MAGICWAND_IMAGES_FOLDER_NAME, "MagicWandLogs.txt", message);
            }
            catch (Exception ex)
            {
            }
        }
        public bool DoesFileAtPathExist(string filePath)
        {
            return File.Exists(filePath);
        }

        public void LogCameraParams(string folderName,string fileName, string contents)
        {
            try
            {
                WriteToFile(folderName, fileName, contents);
            }
            catch (Exception ex)
            {
            }
        }

        /// <param name="imagepath">Imagepath</param>
        public string CompressImage(string imagepath)
        {
            string imageName = System.IO.Path.GetFileNameWithoutExtension(imagepath);
            string imageFolderPath = System.IO.Path.GetDirectoryName(imagepath);
            return "";
        }
        /// <param name="imagepath">Orginal Image Path</param>
        public byte[] CompressedImage(string imagepath)
        {
            byte[] imageBytes = null;
            return imageBytes;
        }
        /// <summary>
        /// Write data to specified file. If file exists it will append to same file.
        /// </summary>
        /// <param name="folderName">folderName</param>
        /// <param name="fileName">fileName</param>
        /// <param name="contents">contents</param>
        private void WriteToFile(string folderName, string fileName, string contents)
        {
            // Logs go under the public Documents directory, unlike images, which go under
            // Pictures.
            string folderPath = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDocuments).AbsolutePath;
            if (!string.IsNullOrEmpty(folderName))
            {
                folderPath = Path.Combine(folderPath, folderName);
            }

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            string filepath = Path.Combine(folderPath, fileName);
            try
            {
                // A newline is written before each entry, so the file starts with an empty line.
                File.AppendAllText(filepath, "\n" + contents);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gets the Documents folder path
        /// </summary>
        /// <returns>Absolute filepath of used folder</returns>
        public string GetAbsoluteFolderPath()
        {
            string documentsPath = global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDocuments).AbsolutePath;
            return documentsPath;
        }
        #region private members
        private static readonly object mLocker = new object();
        #endregion
    }
}
