/*
 * A flat record for one data source: serial number, source identifier, incoming instance, desired
 * and source measurements, and three CpIds for the data source, the site and the CorpAcct. Besides
 * the empty constructor, a full constructor sets all eight properties in the order declared.
 * Neither constructor checks any value.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityDatasourceDetails
    {
        public string SerialNumber { get; set; }

        public string SourceIdentifier { get; set; }

        public string IncomingInstance { get; set; }

        public string DesiredMeasurement { get; set; }

        public string SourceMeasurement { get; set; }

        public long DataSourceCpId { get; set; }

        public long SiteCpId { get; set; }

        public long CorpAcctCpId { get; set; }

        public UtilityDatasourceDetails()
        {
        }

        public UtilityDatasourceDetails(string serialNumber, string sourceIdentifier, string incomingInstance, string desiredMeasurement, string sourceMeasurement, long dataSourceCpId, long siteCpId, long corpAcctCpId)
        {
            SerialNumber = serialNumber;
            SourceIdentifier = sourceIdentifier;
            IncomingInstance = incomingInstance;
            DesiredMeasurement = desiredMeasurement;
            SourceMeasurement = sourceMeasurement;
            DataSourceCpId = dataSourceCpId;
            SiteCpId = siteCpId;
            CorpAcctCpId = corpAcctCpId;
        }
    }
}
