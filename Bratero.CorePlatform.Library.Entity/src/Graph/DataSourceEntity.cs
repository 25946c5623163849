/*
 * Extends ContextPointEntity with device and customer details, two nullable time zone ids, a
 * reported origin, a second modified-by and modified-on pair, and a last-reading time. All three
 * constructors pass their first fifteen arguments unchanged to the base constructor and store the
 * rest here. Constructor 1 takes 28 arguments and sets neither SoldToShipTo nor
 * LastReadingReceivedOn. Constructor 2 takes 29 and adds LastReadingReceivedOn at the end.
 * Constructor 3 takes 30 and also inserts soldToShipTo between shipTo and systemName. SoldToShipTo
 * is never composed from SoldTo and ShipTo; only constructor 3 sets it.
 */
namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    ///     <para>Entity Name - data source entity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - Data source </para>
    ///     <para>Description - data source entity</para>
    /// </summary>
    public class DataSourceEntity : ContextPointEntity
    {
        /// <summary>
        ///     Model number
        /// </summary>
        public string ModelNumber { get; set; }
        /// <summary>
        ///     Serial number
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        ///     Sold to.
        /// </summary>
        public string SoldTo { get; set; }
        /// <summary>
        ///     Ship to
        /// </summary>
        public string ShipTo { get; set; }

        /// <summary>
        /// SoldToShipTo
        /// </summary>
        public string SoldToShipTo { get; set; }
        /// <summary>
        ///     System name
        /// </summary>
        public string SystemName { get; set; }
        /// <summary>
        ///     Customer name
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        ///     Legacy id
        /// </summary>
        public string LegacyId { get; set; }
        /// <summary>
        ///     Ready label
        /// </summary>
        public string ReadyLabel { get; set; }
        /// <summary>
        ///     Data Time Zone Id
        /// </summary>
        public int? DataTimeZoneId { get; set; }
        /// <summary>
        ///     Device Time Zone Id
        /// </summary>
        public int? DeviceTimeZoneId { get; set; }

        /// <summary>
        /// ReportedOrigin
        /// </summary>
        public string ReportedOrigin { get; set; }

        /// <summary>
        /// DataSourceModifiedBy
        /// </summary>
        public long DataSourceModifiedBy { get; set; }

        /// <summary>
        /// DataSourceModifiedOn
        /// </summary>
        public System.DateTime DataSourceModifiedOn { get; set; }

        /// <summary>
        /// LastReadingReceivedOn
        /// </summary>
        public System.DateTime? LastReadingReceivedOn { get; set; }

        /// <summary>
        /// Leaves every property at its default: strings and nullable fields null,
        /// DataSourceModifiedBy 0, and DataSourceModifiedOn DateTime.MinValue.
        /// </summary>
        public DataSourceEntity() { }

        /// <summary>
        /// data source entity
        /// </summary>        
        #region Constructor - 1
        public DataSourceEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, string modelNumber, string serialNumber, string soldTo, string shipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, System.DateTime dataSourceModifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            // modifiedBy and modifiedOn went to the base constructor. dataSourceModifiedBy and
            // dataSourceModifiedOn are stored separately below, so the two audit pairs can hold
            // different values.
            ModelNumber = modelNumber;
            SerialNumber = serialNumber;
            SoldTo = soldTo;
            ShipTo = shipTo;
            SystemName = systemName;
            CustomerName = customerName;
            LegacyId = legacyId;
            ReadyLabel = readyLabel;
            // DataTimeZoneId and DeviceTimeZoneId are independent nullable ids; a null argument is
            // kept as null, not replaced with a default zone.
            DataTimeZoneId = dataTimeZoneId;
            DeviceTimeZoneId = deviceTimeZoneId;
            ReportedOrigin = reportedOrigin;
            DataSourceModifiedBy = dataSourceModifiedBy;
            // After this overload, SoldToShipTo and LastReadingReceivedOn are still null.
            DataSourceModifiedOn = dataSourceModifiedOn;
        }
        #endregion

        /// <summary>
        /// data source entity
        /// </summary>        
        #region Constructor - 2
        public DataSourceEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, string modelNumber, string serialNumber, string soldTo, string shipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, System.DateTime dataSourceModifiedOn, System.DateTime? lastReadingReceivedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            // Same assignments as constructor 1. The only extra argument is the last one,
            // lastReadingReceivedOn.
            ModelNumber = modelNumber;
            SerialNumber = serialNumber;
            SoldTo = soldTo;
            ShipTo = shipTo;
            SystemName = systemName;
            CustomerName = customerName;
            LegacyId = legacyId;
            ReadyLabel = readyLabel;
            DataTimeZoneId = dataTimeZoneId;
            DeviceTimeZoneId = deviceTimeZoneId;
            ReportedOrigin = reportedOrigin;
            DataSourceModifiedBy = dataSourceModifiedBy;
            DataSourceModifiedOn = dataSourceModifiedOn;
            // A null argument leaves LastReadingReceivedOn null, the same state that constructor 1
            // produces.
            LastReadingReceivedOn = lastReadingReceivedOn;
        }
        #endregion

        /// <summary>
        /// data source entity
        /// </summary>        
        #region Constructor - 3
        public DataSourceEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, System.DateTime createdOn, System.DateTime retiredOn, long modifiedBy, System.DateTime modifiedOn, string modelNumber, string serialNumber, string soldTo, string shipTo, string soldToShipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, System.DateTime dataSourceModifiedOn, System.DateTime? lastReadingReceivedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            // The overload is chosen by argument count, and the extra string shifts every later
            // position. With 30 arguments the 20th is soldToShipTo. The same values passed as 29
            // arguments bind to constructor 2, where the 20th becomes systemName.
            ModelNumber = modelNumber;
            SerialNumber = serialNumber;
            SoldTo = soldTo;
            ShipTo = shipTo;
            // Stored exactly as given. Changing SoldTo or ShipTo afterwards does not touch it.
            SoldToShipTo = soldToShipTo;
            SystemName = systemName;
            CustomerName = customerName;
            LegacyId = legacyId;
            ReadyLabel = readyLabel;
            DataTimeZoneId = dataTimeZoneId;
            DeviceTimeZoneId = deviceTimeZoneId;
            ReportedOrigin = reportedOrigin;
            DataSourceModifiedBy = dataSourceModifiedBy;
            DataSourceModifiedOn = dataSourceModifiedOn;
            LastReadingReceivedOn = lastReadingReceivedOn;
        }
        #endregion
    }
}
