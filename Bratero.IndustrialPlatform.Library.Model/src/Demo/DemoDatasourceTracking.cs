/*
 * Links a source sold-to/ship-to CP id to a source datasource CP id and an Oclan datasource CP id.
 * It also keeps the last date data arrived and the Oclan serial number, and the second constructor
 * copies each argument straight across.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Demo
{
    /// <summary>
    /// DemoDatasourceTracking.
    /// </summary>
    public class DemoDatasourceTracking
    {
        public long DatasourceTrackingId { get; set; }

        public long SourceSoldToShipToCpId { get; set; }

        public long SourceDatasourceCpId { get; set; }

        public long OclanDatasourceCpId { get; set; }

        /// <summary>
        /// The spelling "Recieved" is part of the public property name, so callers and JSON binding
        /// use it as written.
        /// </summary>
        public DateTime LastDateDatasourceRecieved { get; set; }

        public string OclanSerialNumber { get; set; }

        public DemoDatasourceTracking()
        {
        }

        public DemoDatasourceTracking(long datasourceTrackingId, long sourceSoldToShipToCpId, long sourceDatasourceCpId, long oclanDatasourceCpId, DateTime lastDateDatasourceRecived, string oclanSerialNumber)
        {
            DatasourceTrackingId = datasourceTrackingId;
            SourceSoldToShipToCpId = sourceSoldToShipToCpId;
            SourceDatasourceCpId = sourceDatasourceCpId;
            OclanDatasourceCpId = oclanDatasourceCpId;
            LastDateDatasourceRecieved = lastDateDatasourceRecived;
            OclanSerialNumber = oclanSerialNumber;
        }
    }
}
