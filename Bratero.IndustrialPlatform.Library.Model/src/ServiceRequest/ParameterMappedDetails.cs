/*
 * Holds the names that describe where one mapped measurement sits: sales account, system, asset,
 * port, data source type and serial number. Every value is a nullable string, filled either by the
 * constructor or by the property setters.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceRequest
{
    public class ParameterMappedDetails
    {
        public string? SalesAccountName { get; set; }
        public string? MappedMeasurementName { get; set; }
        public string? SystemName { get; set; }
        public string? SystemType { get; set; }
        public string? AssetName { get; set; }
        public string? AssetType { get; set; }
        public string? PortName { get; set; }
        public string? DatasourceType { get; set; }
        public string? SerialNumber { get; set; }

        public ParameterMappedDetails() { }

        /// <summary>
        /// The parameter order differs from the property order: portName comes before assetType, so
        /// positional callers must follow this list rather than the declarations.
        /// </summary>
        public ParameterMappedDetails(string? salesAccountName, string? mappedMeasurementName, string? systemName, string? systemType, string? assetName, string? portName, string? assetType, string? datasourceType, string? serialNumber)
        {
            SalesAccountName = salesAccountName;
            MappedMeasurementName = mappedMeasurementName;
            SystemName = systemName;
            SystemType = systemType;
            AssetName = assetName;
            PortName = portName;
            AssetType = assetType;
            DatasourceType = datasourceType;
            SerialNumber = serialNumber;
        }
    }
}
