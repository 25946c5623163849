/*
 * A software release file with its version string and release date. The parameterless constructor
 * leaves the date at DateTime.MinValue.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class SoftwareVersionFile
    {
        public string? FileName { get; set; }
        public string? SoftwareVersion { get; set; }
        public DateTime ReleaseDate { get; set; }
        public SoftwareVersionFile() { }
        public SoftwareVersionFile(string fileName, string softwareVersion, DateTime releaseDate)
        {
            FileName = fileName;
            SoftwareVersion = softwareVersion;
            ReleaseDate = releaseDate;
        }


    }
}
