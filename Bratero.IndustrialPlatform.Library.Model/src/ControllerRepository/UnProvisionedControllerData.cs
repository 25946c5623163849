/*
 * A site and its sold-to/ship-to entry, optionally with the configuration file that goes with it.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class UnProvisionedControllerData
    {
        public Int64 SiteCpId { get; set; }
        public string? SiteName { get; set; }
        public Int64 SoldToShipToId { get; set; }
        public string? SoldToShipToName { get; set; }
        public string? FileName { get; set; }
        public string? FilePath { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string? CreatedBy { get; set; }
        public string? TechnologyType { get; set; }

        public UnProvisionedControllerData() { }

        /// <summary>
        /// File fields stay null, and ModifiedDate stays DateTime.MinValue.
        /// </summary>
        public UnProvisionedControllerData(Int64 siteCpId, string? siteName, Int64 soldToShipToId, string? soldToShipToName)
        {
            SiteCpId = siteCpId;
            SiteName = siteName;
            SoldToShipToId = soldToShipToId;
            SoldToShipToName = soldToShipToName;
        }

        /// <summary>
        /// Also fills the file name, path, modification time, author and technology type.
        /// </summary>
        public UnProvisionedControllerData(Int64 siteCpId, string? siteName, Int64 soldToShipToId, string? soldToShipToName, string? fileName, string? filePath, DateTime modifiedDate, string createdBy, string? technologyType)
        {
            SiteCpId = siteCpId;
            SiteName = siteName;
            SoldToShipToId = soldToShipToId;
            SoldToShipToName = soldToShipToName;
            FileName = fileName;
            FilePath = filePath;
            ModifiedDate = modifiedDate;
            CreatedBy = createdBy;
            TechnologyType = technologyType;
        }

    }
}
