using System.Threading.Tasks;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Local files of the app: JSON models, appended logs and picked images (implemented per
    /// platform, e.g. 009 FileStore).
    /// </summary>
    public interface IFileStore
    {
        bool Save<T>(T model, string fileName);
        T Load<T>(string fileName);
        void Log(string message, string fileName);
        bool IsFileExists(string fileName);
        bool DoesFileAtPathExist(string filePath);
        void DeleteFile(string fileName);
        string DeleteImage(string imageFilePath);
        Task<byte[]> ReadImage(string imageFilePath);
        void DeleteAllLocalFiles();
    }
}
