/*
 * Platform file operations for images and logs: writing image bytes asynchronously, copying,
 * moving, reading and deleting files and folders, and compressing an image to either a path string
 * or a byte array. Files are mostly addressed by folder name plus file name.
 */
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public interface IFileStore
    {
        Task<string> SaveImage(string folderName, string fileName, byte[] bytes);
        string CreateCopy(string folderName, string existingFileName, string newFileName);
        /// <summary>
        /// deleteSource defaults to false, so a caller must pass true to ask for the source to be
        /// removed.
        /// </summary>
        string CopyFileToFolder(string currentFolder, string currentFilePath, string targetDirectoryPath, bool deleteSource = false);
        void CopyFileToDocuments(string filePath, string destFileName, string targetFolderName);
        void DeleteFile(string fileName);
        void MoveFile(string oldFileName, string newFileName);
        byte[] ReadFile(string folderName, string fileName);
        void Log(string message);
        bool DoesFileAtPathExist(string filePath);
        void DeleteFolder(string folderName);
        void LogCameraParams(string folderName, string fileName, string contents);
        string CompressImage(string imagepath);
        byte[] CompressedImage(string imagepath);
        string GetAbsoluteFolderPath();

    }
}
