using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bratero.CorePlatform.Library.Model.Measurements
{
    /// <summary>
    /// Model used for one to many data sources
    /// </summary>
    public class DatasourcesOneToMany
    {
        private const string ASSET_TREE_GUID = "PlatformCoreGuid-";
        /// <summary>
        /// Not nullable. When no constructor sets it, it holds DateTime.MinValue, so treat that
        /// value as "not provided".
        /// </summary>
        public DateTime CreatedOn {  get; set; }

        /// <summary>
        /// Gets or sets the context point identifier.
        /// </summary>
        /// <value>
        /// The context point identifier.
        /// </value>
        public long FromContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the name of the context point.
        /// </summary>
        /// <value>
        /// The name of the context point.
        /// </value>
        public string FromContextPointName { get; set; }

        /// <summary>
        /// Gets or sets the type of the context point.
        /// </summary>
        /// <value>
        /// The type of the context point.
        /// </value>
        public ContextPointType FromContextPointType { get; set; }

        /// <summary>
        /// Gets the type of the context point.
        /// </summary>
        /// <value>
        /// The type of the context point.
        /// </value>
        public string FromContextPointTypePrettyName
        {
            // Enum ToString gives the member name for defined values. For a numeric value with no
            // defined member, such as 99, it gives the digits "99".
            get { return FromContextPointType.ToString(); }
        }
        /// <summary>
        /// Gets or sets the type of the context point sub.
        /// </summary>
        /// <value>
        /// The type of the context point sub.
        /// </value>
        public int FromContextPointSubTypeId { get; set; }
        /// <summary>
        /// Gets or sets the name of the context point sub type.
        /// </summary>
        /// <value>
        /// The name of the context point sub type.
        /// </value>
        public string FromContextPointSubTypeName { get; set; }
        /// <summary>
        /// Gets or sets the measurement instance identifier.
        /// </summary>
        /// <value>
        /// The measurement instance identifier.
        /// </value>
        public long FromMeasurementInstanceId { get; set; }
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long FromMeasurementId { get; set; }
        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string FromMeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public short? FromInstanceId { get; set; }
        /// <summary>
        /// Gets or sets the incoming instance.
        /// </summary>
        /// <value>
        /// The incoming instance.
        /// </value>
        public string FromIncomingInstance { get; set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string FromDisplayName { get; set; }

        public int? FromBoiler { get; set; }
        public int? FromCoolingWater { get; set; }
        public int? FromDissolvedAirFlotation { get; set; }
        public int? FromMembranes { get; set; }
        public int? FromWasteWater { get; set; }
        public short? FromStuiTypeId { get; set; }
        public int? FromStuiId { get; set; }
        public string StuiName { get; set; }
        public string? FromStuiResourceName { get; set; }
        public string? FromMeasureResourceName { get; set; }
        public ContextPointStatusType DataSourceCpStatusTypeId { get; set; }
        public string? SerialNumber { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string? SourceIdentifier { get; set; }
        public string? SystemName { get; set; }
        public string? SoldToShipTo { get; set; }
        /// <summary>
        /// Nullable here, but every parameterized constructor passes a plain bool. Only objects
        /// built with the parameterless constructor or by deserialization can hold null.
        /// </summary>
        public bool? IsMapped { get; set; }
        /// <summary>
        /// Receives the constructors' toContextPointId argument. Null means no target context point
        /// was supplied.
        /// </summary>
        public long? MappedToContextPointId { get; set; }
        public long ToMeasurementInstanceId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourcesOneToMany"/> class.
        /// </summary>
        public DatasourcesOneToMany()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatasourcesOneToMany"/> class.
        /// </summary>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="contextPointName">Name of the context point.</param>
        /// <param name="contextPointTypeId">The context point type identifier.</param>
        /// <param name="contextPointSubTypeId">The context point sub type identifier.</param>
        /// <param name="contextPointSubTypeName">Name of the context point sub type.</param>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="displayName">Display name of the context point.</param>
        public DatasourcesOneToMany(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
            long measurementInstanceId, long measurementId, string measurementName, short? instanceId, string incomingInstance, string displayName, long? toContextPointId,
            long toMeasurementInstanceId, int? boiler, int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string stuiName, bool isMapped, string? stuiResourceName, string? measureResourceName)
        {
            // Shortest overload: CreatedOn, DataSourceCpStatusTypeId, SerialNumber, ModifiedOn,
            // SourceIdentifier, SystemName and SoldToShipTo keep their defaults (MinValue, 0 and
            // nulls).
            FromContextPointId = contextPointId;
            FromContextPointName = contextPointName;
            // Parsing the text of an int always succeeds, even when no ContextPointType member has
            // that number. For example, 7 becomes (ContextPointType)7 with no exception, so an
            // undefined type id passes through unnoticed.
            FromContextPointType = (ContextPointType)Enum.Parse(typeof(ContextPointType), contextPointTypeId.ToString());
            FromContextPointSubTypeId = contextPointSubTypeId;
            FromContextPointSubTypeName = contextPointSubTypeName;
            FromMeasurementInstanceId = measurementInstanceId;
            FromMeasurementId = measurementId;
            FromMeasurementName = measurementName;
            FromInstanceId = instanceId;
            FromIncomingInstance = incomingInstance;
            FromDisplayName = displayName;
            MappedToContextPointId = toContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            FromBoiler = boiler;
            FromCoolingWater = coolingWater;
            FromDissolvedAirFlotation = dissolvedAirFlotation;
            FromMembranes = membranes;
            FromWasteWater = wasteWater;
            FromStuiTypeId = stuiTypeId;
            FromStuiId = stuiId;
            StuiName = stuiName;
            IsMapped = isMapped;
            FromStuiResourceName = stuiResourceName;
            FromMeasureResourceName = measureResourceName;
        }

        /// <summary>
        /// Extends the shortest overload with creation, status, serial, modification and source
        /// fields. SystemName and SoldToShipTo are still left null.
        /// </summary>
        public DatasourcesOneToMany(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
            long measurementInstanceId, long measurementId, string measurementName, short? instanceId, string incomingInstance, string displayName, long? toContextPointId,
            long toMeasurementInstanceId, int? boiler, int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string stuiName, bool isMapped, string? stuiResourceName, string? measureResourceName, DateTime createdOn, int datasourceCpStatusTypeId, string? serialNumber, DateTime? modifiedOn, string? sourceIdentifier)
        {
            FromContextPointId = contextPointId;
            FromContextPointName = contextPointName;
            // Same numeric parse as above: any int yields an enum value, defined or not.
            FromContextPointType = (ContextPointType)Enum.Parse(typeof(ContextPointType), contextPointTypeId.ToString());
            FromContextPointSubTypeId = contextPointSubTypeId;
            FromContextPointSubTypeName = contextPointSubTypeName;
            FromMeasurementInstanceId = measurementInstanceId;
            FromMeasurementId = measurementId;
            FromMeasurementName = measurementName;
            FromInstanceId = instanceId;
            FromIncomingInstance = incomingInstance;
            FromDisplayName = displayName;
            MappedToContextPointId = toContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            FromBoiler = boiler;
            FromCoolingWater = coolingWater;
            FromDissolvedAirFlotation = dissolvedAirFlotation;
            FromMembranes = membranes;
            FromWasteWater = wasteWater;
            FromStuiTypeId = stuiTypeId;
            FromStuiId = stuiId;
            StuiName = stuiName;
            IsMapped = isMapped;
            FromStuiResourceName = stuiResourceName;
            FromMeasureResourceName = measureResourceName;
            CreatedOn = createdOn;
            // Numeric text always parses, so an unknown status id is kept as a raw enum number
            // rather than rejected.
            DataSourceCpStatusTypeId = (ContextPointStatusType)Enum.Parse(typeof(ContextPointStatusType), datasourceCpStatusTypeId.ToString());
            SerialNumber = serialNumber;
            ModifiedOn = modifiedOn;
            SourceIdentifier = sourceIdentifier;
        }

        /// <summary>
        /// Fullest overload: the earlier assignments repeated, plus system name and
        /// sold-to/ship-to. When adding a field, update all three overloads, since none chains to
        /// another.
        /// </summary>
        public DatasourcesOneToMany(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
            long measurementInstanceId, long measurementId, string measurementName, short? instanceId, string incomingInstance, string displayName, long? toContextPointId,
            long toMeasurementInstanceId, int? boiler, int? coolingWater, int? dissolvedAirFlotation, int? membranes, int? wasteWater, short? stuiTypeId, int? stuiId, string stuiName, bool isMapped, string? stuiResourceName, string? measureResourceName, DateTime createdOn, int datasourceCpStatusTypeId, string? serialNumber, DateTime? modifiedOn, string? sourceIdentifier, string? systemName, string datasourceSoldToShipTo)
        {
            FromContextPointId = contextPointId;
            FromContextPointName = contextPointName;
            FromContextPointType = (ContextPointType)Enum.Parse(typeof(ContextPointType), contextPointTypeId.ToString());
            FromContextPointSubTypeId = contextPointSubTypeId;
            FromContextPointSubTypeName = contextPointSubTypeName;
            FromMeasurementInstanceId = measurementInstanceId;
            FromMeasurementId = measurementId;
            FromMeasurementName = measurementName;
            FromInstanceId = instanceId;
            FromIncomingInstance = incomingInstance;
            FromDisplayName = displayName;
            MappedToContextPointId = toContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            FromBoiler = boiler;
            FromCoolingWater = coolingWater;
            FromDissolvedAirFlotation = dissolvedAirFlotation;
            FromMembranes = membranes;
            FromWasteWater = wasteWater;
            FromStuiTypeId = stuiTypeId;
            FromStuiId = stuiId;
            StuiName = stuiName;
            IsMapped = isMapped;
            FromStuiResourceName = stuiResourceName;
            FromMeasureResourceName = measureResourceName;
            CreatedOn = createdOn;
            // Same unchecked numeric-to-enum conversion as in the other overloads.
            DataSourceCpStatusTypeId = (ContextPointStatusType)Enum.Parse(typeof(ContextPointStatusType), datasourceCpStatusTypeId.ToString());
            SerialNumber = serialNumber;
            ModifiedOn = modifiedOn;
            SourceIdentifier = sourceIdentifier;
            SystemName = systemName;
            // The datasourceSoldToShipTo parameter is declared non-nullable but is stored in a
            // nullable property. It is assigned as given, without any check.
            SoldToShipTo = datasourceSoldToShipTo;
        }
    }
}
