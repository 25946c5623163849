using System.IO;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Opens a document stream in the device's viewer (implemented per platform, e.g. 009
    /// FileController).
    /// </summary>
    public interface IFileController
    {
        void OpenFile(Stream file, string name);
    }
}
