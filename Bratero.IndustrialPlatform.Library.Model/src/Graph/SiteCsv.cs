/*
 * Flat record of one site: context point id, site name, data source name and type, sold-to/ship-to
 * text and creation time. The full constructor copies each argument into the property of the same
 * name, with no checks.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteCsv
    {
        public long ContextPointId { get; set; }
        public string SiteName { get; set; }
        public string DataSourceName { get; set; }
        public string DataSourceType { get; set; }
        public string SoldToShipTo { get; set; }
        public DateTime CreatedOn { get; set; }

        public SiteCsv()
        {
        }
        public SiteCsv(long contextPointId, string siteName, string dataSourceName, string dataSourceType, string soldToShipTo, DateTime createdOn)
        {
            ContextPointId = contextPointId;
            SiteName = siteName;
            DataSourceName = dataSourceName;
            DataSourceType = dataSourceType;
            SoldToShipTo = soldToShipTo;
            CreatedOn = createdOn;
        }
    }
}
