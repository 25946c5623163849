/*
 * Holds the context gathered for a data source during ingestion: customer and site identifiers,
 * asset and port types, parent links, app and collector ids, and device and cellular identifiers.
 * It is a plain class with no serialization attributes, no constructor and no logic. Reference
 * properties therefore start null, the long ids start at 0 and IsIgnoreReadyLabel starts false
 * until a caller fills them.
 */
using System;
using System.Collections.Generic;


using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class DataSourceContextIngestion
    {
        public string ShipTo { get; set; }

        public string SoldTo { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Typed as DataSourceType from Base.Telemetry, not as the Cooked DataSource class that
        /// sits beside this file.
        /// </summary>
        public Base.Telemetry.DataSourceType DataSource { get; set; }

        public string System { get; set; }

        public string Location { get; set; }

        public string Guid { get; set; }

        public string AssetId { get; set; }

        /// <summary>
        /// SiteId and the other object-typed members accept a value of any type, and nothing here
        /// converts them, so readers must check the runtime type before use.
        /// </summary>
        public object SiteId { get; set; }

        public string ReportedOrigin { get; set; }

        public string TechnologyType { get; set; }

        public object LocationId { get; set; }

        public object ReadyLabel { get; set; }

        public object MarshaCode { get; set; }

        public object AssetType { get; set; }

        public object PointType { get; set; }

        public object AssetDescription { get; set; }

        public int? PotentialAssetType { get; set; }

        public DateTime? EarliestDate { get; set; }

        public long AssetTypeId { get; set; }

        public string AssetTypeName { get; set; }

        public long PortTypeId { get; set; }

        public string PortTypeName { get; set; }

        public bool IsIgnoreReadyLabel { get; set; }

        public string Customer { get; set; }


        public string AggregatorId { get; set; }
        public string CollectorUuid { get; set; }

        public string AppType { get; set; }

        public string AppUuid { get; set; }

        public string MacAddress { get; set; }

        public string DeviceId { get; set; }

        public string DataSourceParentSubType { get; set; }

        public string DataSourceParentType { get; set; }

        public string DataSourceParentContextPointId { get; set; }
        /// <summary>
        /// Has no initializer, so the list is null until assigned, and callers must create it
        /// before adding ids.
        /// </summary>
        public List<long> ControllerContextPointIdsForGateway { get; set; }


        public string ModelNumber { get; set; }

        public string LimsContextPointId { get; set; }

        public string IMSI { get; set; }

        public string ICCID { get; set; }

        public string IMEI { get; set; }
    }
}
