/*
 * Records how one data-source context point is mapped onto a target context point, with the
 * current selection and labels for display.
 */
namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    public class SamplePointAssetPortMapping
    {
        public long SampleNumber { get; set; }
        public long? DataSourceCpId { get; set; }
        public string DataSourceName { get; set; }
        public string ReportedOrigin { get; set; }
        public string ReadyLabel { get; set; }
        public long MappedToCpId { get; set; }
        public string MappedToCpName { get; set; }
        public string CurrentSelection { get; set; }

        public SamplePointAssetPortMapping() { }
        /// <summary>
        /// Fills only the mapping fields, so SampleNumber stays 0 and ReportedOrigin and ReadyLabel
        /// stay null; the source id may be null, but the target id may not.
        /// </summary>
        public SamplePointAssetPortMapping(long? dataSourceCpId, string dataSourceName, 
            long mappedToCpId, string mappedToCpName, string currentSelection) 
        {
            this.DataSourceCpId = dataSourceCpId;
            this.DataSourceName = dataSourceName;
            this.MappedToCpId = mappedToCpId;
            this.MappedToCpName = mappedToCpName;
            this.CurrentSelection = currentSelection;
        }
    }
}
