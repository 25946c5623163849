/*
 * Pairs a file name with its path; the parameterless constructor leaves both null until they are
 * assigned.
 */
namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement
{
    public class FileDetails
    {
        public FileDetails() { }
        public FileDetails(string fileName, string filePath)
        {
            FileName = fileName;
            FilePath = filePath;
        }
        public string FileName { get; set; }
        public string FilePath { get; set; }

    }
}
