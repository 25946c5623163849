namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// Interface to implement file system
    /// </summary>
    public interface IFileSystem
    {
        /// <summary>
        /// Methode to save files in the file system
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        T SaveFile<T>(string fileName, T model);

        /// <summary>
        /// Methode to save file in the Gallery / Photo collection
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="imageData"></param>
        /// <param name="forEmailAttachment"></param>
        /// <returns></returns>
        string SaveFileToGallery(string filename, byte[] imageData, bool forEmailAttachment);

        /// <summary>
        /// delete screenshot file from root folder for mail attachment.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        bool DeleteFile(string filePath);

        /// <summary>
        /// Delete all screenshot files storage in the app's root folder.
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        bool DeleteFolder(string folderName);
    }
}
