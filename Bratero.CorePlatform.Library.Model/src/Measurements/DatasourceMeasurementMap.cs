using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Common;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bratero.CorePlatform.Library.Model.Measurements
{
    /// <summary>
    /// The Datasource Measurement Map class
    /// </summary>
    public class DatasourceMeasurementMap
    {
        /// <summary>
        /// Keeps a fixed prefix string for the class. No member shown here reads it.
        /// </summary>
        private const string ASSET_TREE_GUID = "PlatformCoreGuid-";
        /// <summary>
        /// Gets or sets the ID of the measurment instance
        /// </summary>
        public long FromMeasurementInstanceId { get; set; }
        /// <summary>
        ///  Gets or sets the ID of the measurment instance
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }
        /// <summary>
        /// Gets or sets the ID of the measurement 
        /// </summary>
        public long MeasurementId { get; set; }
        /// <summary>
        /// Gets or sets the name of the measurement
        /// </summary>
        public string? MeasurementName { get; set; }
        /// <summary>
        /// The measurement instance relation
        /// </summary>
        public short? InstanceId { get; set; }

        /// <summary>
        /// The data source instance relation
        /// </summary>
        public short? DSInstanceId { get; set; }

        /// <summary>
        /// The incoming instance relation
        /// </summary>
        public string? IncomingInstance { get; set; }
        /// <summary>
        /// The to display name
        /// </summary>
        public string? ToDisplayName { get; set; }

        /// <summary>
        /// IsDeleted and DeletedReason are set separately. A true flag can sit with any reason
        /// value, including the enum's default when no reason text was given.
        /// </summary>
        public bool IsDeleted { get; set; }
        public MeasurementMappingDeleteType DeletedReason { get; set; }

        public int? Boiler { get; set; }

        public int? CoolingWater { get; set; }

        public int? DissolvedAirFlotation { get; set; }

        public int? Membranes { get; set; }

        public int? WasteWater { get; set; }
        public short? StuiTypeId { get; set; }

        public int? StuiId { get; set; }
        public string? StuiName { get; set; }
        public bool? IsMapped { get; set; }
        public long? ToContextPointId { get; set; }
        public string? ToMeasurementSource { get; set; }
        /// <summary>
        /// Contextpoint Id of source context point
        /// </summary>
        public long? FromContextPointId { get; set; }
        public string? FromContextPointName { get; set; }
        public string? FromMeasurementSource { get; set; }

        /// <summary>
        /// StuiResourceName of source context point
        /// </summary>
        public string? FromStuiResourceName { get; set; }

        /// <summary>
        /// MeasureResourceName of source context point
        /// </summary>
        public string? FromMeasureResourceName { get; set; }

        /// <summary>
        /// Optional scale for the measurement instance. None of the constructors sets it, so it
        /// stays null unless assigned afterwards.
        /// </summary>
        public MeasurementInstanceScale? MeasurementInstanceScale { get; set; }

        /// <summary>
        /// Newtonsoft skips this property both when writing and when reading JSON, so it never goes
        /// across the wire. None of the constructors sets it, so it holds whatever a caller assigns
        /// after construction.
        /// </summary>
        [JsonIgnore]
        public string MeasurementResourceName { get; set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMeasurementMap"/> class.
        /// </summary>
        public DatasourceMeasurementMap()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMeasurementMap"/> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="toMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="isDeleted">IsDeleted of Relations</param>
        /// <param name="deletedReason">DeletedReason of Relations</param>
        public DatasourceMeasurementMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, long? toContextPointId, long? fromContextPointId,
            string? fromContextPointName, long measurementId, string? measurementName, short? instanceId, string incomingInstance, string toDisplayName, bool isDeleted, string? deletedReason, int? boiler,
            int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string? stuiName, bool? isMapped, string? stuiResourceName, string? measureResourceName) : this(fromMeasurementInstanceId, toMeasurementInstanceId, toContextPointId, fromContextPointId, fromContextPointName, measurementId, measurementName, instanceId, incomingInstance, toDisplayName, isDeleted, deletedReason, boiler, coolingWater, dissolvedAirFlotation, membranes, wasteWater, stuiTypeId, stuiId, stuiName, isMapped, string.Empty, stuiResourceName, measureResourceName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMeasurementMap"/> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="toMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="isDeleted">IsDeleted of Relations</param>
        /// <param name="deletedReason">DeletedReason of Relations</param>
        /// <param name="toMeasurementSource">Measurement source of destination context point</param>
        public DatasourceMeasurementMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, long? contextPointId, long? fromContextPointId,
            string? fromContextPointName,
           long measurementId, string? measurementName, short? instanceId, string incomingInstance, string toDisplayName, bool isDeleted, string? deletedReason, int? boiler,
           int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string? stuiName, bool? isMapped, string toMeasurementSource, string? stuiResourceName, string? measureResourceName)
        {
            // This overload never touches DSInstanceId, so it stays null; use the overload that
            // takes dsInstanceId when the data source instance matters. The contextPointId
            // parameter ends up in ToContextPointId, and stuiResourceName and measureResourceName
            // fill the From* resource-name properties.
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            InstanceId = instanceId;
            IncomingInstance = incomingInstance;
            ToDisplayName = toDisplayName;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            IsDeleted = isDeleted;
            // The parse ignores case and its success flag is discarded. A null, empty or
            // unrecognised reason leaves the enum's default value (0), not an error. A numeric
            // string such as "2" parses to that number even if no member is defined for it.
            Enum.TryParse(deletedReason, true, out MeasurementMappingDeleteType type);
            DeletedReason = type;
            Boiler = boiler;
            CoolingWater = coolingWater;
            DissolvedAirFlotation = dissolvedAirFlotation;
            Membranes = membranes;
            WasteWater = wasteWater;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            IsMapped = isMapped;
            ToContextPointId = contextPointId;
            FromContextPointId = fromContextPointId;
            FromContextPointName = fromContextPointName;
            // The shorter overload forwards string.Empty here, so ToMeasurementSource is never
            // null through that route unless a caller passes null directly.
            ToMeasurementSource = toMeasurementSource;
            StuiName = stuiName;
            FromStuiResourceName = stuiResourceName;
            FromMeasureResourceName = measureResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourceMeasurementMap"/> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="toMeasurementInstanceId">ID of measurment instance</param>
        /// <param name="isDeleted">IsDeleted of Relations</param>
        /// <param name="deletedReason">DeletedReason of Relations</param>
        /// <param name="dsInstanceId">Datasource instanceId of destination context point</param>
        /// <param name="toMeasurementSource">Measurement source of destination context point</param>
        public DatasourceMeasurementMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, long? contextPointId, long? fromContextPointId,
            string? fromContextPointName,
           long measurementId, string? measurementName, short? instanceId, short? dsInstanceId, string incomingInstance, string toDisplayName, bool isDeleted, string? deletedReason, int? boiler,
           int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string? stuiName, bool? isMapped, string toMeasurementSource, string? stuiResourceName, string? measureResourceName)
        {
            // This overload matches the one above except that it also fills DSInstanceId. Keep the
            // two assignment lists in step when adding a property.
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            InstanceId = instanceId;
            DSInstanceId = dsInstanceId;
            IncomingInstance = incomingInstance;
            ToDisplayName = toDisplayName;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            IsDeleted = isDeleted;
            // Same lenient, case-insensitive parse as in the other overload: bad or missing text
            // quietly becomes the default reason.
            Enum.TryParse(deletedReason, true, out MeasurementMappingDeleteType type);
            DeletedReason = type;
            Boiler = boiler;
            CoolingWater = coolingWater;
            DissolvedAirFlotation = dissolvedAirFlotation;
            Membranes = membranes;
            WasteWater = wasteWater;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            IsMapped = isMapped;
            ToContextPointId = contextPointId;
            FromContextPointId = fromContextPointId;
            FromContextPointName = fromContextPointName;
            ToMeasurementSource = toMeasurementSource;
            StuiName = stuiName;
            FromStuiResourceName = stuiResourceName;
            FromMeasureResourceName = measureResourceName;
        }
        #endregion Constructors
    }
}
