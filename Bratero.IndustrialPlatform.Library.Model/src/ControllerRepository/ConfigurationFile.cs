/*
 * Describes a configuration file by name, path, modification time, author and technology type. The
 * three-argument constructor leaves CreatedBy and TechnologyType null. The parameterless one
 * leaves ModifiedDate at DateTime.MinValue.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class ConfigurationFile
    {
        public string? FileName { get; set; }
        public string? FilePath { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string? CreatedBy { get; set; }
        public string? TechnologyType { get; set; }
        public ConfigurationFile() { }
        public ConfigurationFile(string fileName, string filePath, DateTime modifiedDate)
        {
            FileName = fileName;
            FilePath = filePath;
            ModifiedDate= modifiedDate;
        }

        public ConfigurationFile(string fileName, string filePath, DateTime modifiedDate, string createdBy, string technologyType)
        {
            FileName = fileName;
            FilePath = filePath;
            ModifiedDate = modifiedDate;
            CreatedBy = createdBy;
            TechnologyType = technologyType;
        }
    }
}
