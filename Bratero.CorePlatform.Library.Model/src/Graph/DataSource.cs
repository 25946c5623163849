/*
 * Model form of the data source entity that also acts as a graph context point. It adds a type
 * alias, two time-zone objects, a child list and a computed display name. Its constructors only
 * forward their arguments to the entity. Time-zone ids go to the base, but the TimeZoneCdm objects
 * and Children are never set here, so they stay null until a caller assigns them. The
 * IContextPoint members are explicit implementations that read and write the entity's own
 * properties, so the interface and the class share one set of values.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DataSource : DataSourceEntity, IContextPoint
    {
        /// <summary>
        /// Used both to detect whether a name already carries a suffix and to join the name with
        /// the suffix. Changing it affects detection and output together.
        /// </summary>
        private const char NAME_DELIMETER = '|';
        public string DataSourceTypeAlias { get; set; }
        public TimeZoneCdm DataTimeZone { get; set; }

        public TimeZoneCdm DeviceTimeZone { get; set; }

        /// <summary>
        /// Computed on every read and never stored. A null or blank ContextPointName is always
        /// returned as it is.
        /// </summary>
        public string DataSourceFriendlyName
        {
            get
            {
                if (ContextPointType == ContextPointType.EquipmentDevice)
                {
                    // Split length 1 means the name holds no delimiter yet. A name that already
                    // has a suffix, such as "Pump A | 123", splits into 2 parts and is returned
                    // unchanged, so the serial number is never appended twice.
                    if (!string.IsNullOrWhiteSpace(ContextPointName) && ContextPointName.Split(NAME_DELIMETER).Length == 1)
                    {
                        // Example: an equipment device named "Pump A" with serial "123" yields
                        // "Pump A | 123". With a blank serial, the plain name is returned.
                        if (!string.IsNullOrWhiteSpace(SerialNumber))
                            return string.Format($"{ContextPointName} {NAME_DELIMETER} {SerialNumber}");
                    }
                }
                else if (ContextPointType == ContextPointType.ProductCoreController)
                    if (ContextPointSubTypeId == (int)(ProductControllerContextPointSubType.DISCO_PRODUCT_CONTROLLER))
                    {
                        // Controls the unbraced else-if above, so only product controllers of this
                        // sub-type reach it. Any other controller sub-type falls through to the
                        // plain name. A name without the delimiter, such as "Ctrl 7", becomes
                        // "Ctrl 7 | [No Ready Label]". The ReadyLabel value is not consulted here.
                        if (!string.IsNullOrWhiteSpace(ContextPointName) && ContextPointName.IndexOf(NAME_DELIMETER) < 0)
                        {
                            return String.Format(ContextPointName + " | [No Ready Label]");
                        }

                    }

                return ContextPointName;
            }
        }

        /// <summary>
        /// Never initialised by any constructor, so it is null until assigned.
        /// </summary>
        public List<IContextPoint> Children { get; set; }
        public DataSource()
        {
        }
        /// <summary>
        /// Overload without a last-reading time. The time-zone ids are passed to the base; the
        /// DataTimeZone and DeviceTimeZone objects are not built here.
        /// </summary>
        public DataSource(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier,
            int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn,
            string modelNumber, string serialNumber, string soldTo, string shipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                   contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode,
                   createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, systemName, customerName,
                   legacyId,readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn)
        { }

        /// <summary>
        /// Same as the previous overload plus a nullable last-reading time, appended as the final
        /// argument.
        /// </summary>
        public DataSource(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier,
            int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn,
            string modelNumber, string serialNumber, string soldTo, string shipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn, DateTime? lastReadingReceivedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                   contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode,
                   createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, systemName, customerName,
                   legacyId, readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn, lastReadingReceivedOn)
        { }

        /// <summary>
        /// Adds soldToShipTo between shipTo and systemName. Many neighbouring arguments are
        /// strings, so an argument shifted by one position still compiles and lands in the wrong
        /// field.
        /// </summary>
        public DataSource(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                   int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier,
                   int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn,
                   string modelNumber, string serialNumber, string soldTo, string shipTo, string soldToShipTo, string systemName, string customerName, string legacyId, string readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn, DateTime? lastReadingReceivedOn)
                   : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                          contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode,
                          createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, soldToShipTo, systemName, customerName,
                          legacyId, readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn, lastReadingReceivedOn)
        { }

        /// <summary>
        /// Explicit implementations are visible only through an IContextPoint reference. Each one
        /// maps straight onto the base entity property, so a value set through the interface is the
        /// same value the class reads.
        /// </summary>
        long IContextPoint.ContextPointId { get => base.ContextPointId; set => base.ContextPointId = value; }
        string IContextPoint.ContextPointName { get => base.ContextPointName; set => base.ContextPointName = value; }
        ContextPointType IContextPoint.ContextPointType { get => base.ContextPointType; set => base.ContextPointType = value; }
        /// <summary>
        /// Read-only through the interface, because the base exposes only a getter here. The
        /// pretty-name members below follow the same pattern.
        /// </summary>
        string IContextPoint.ContextPointTypePrettyName => base.ContextPointTypePrettyName;
        int IContextPoint.ContextPointSubTypeId { get => base.ContextPointSubTypeId; set => base.ContextPointSubTypeId = value; }
        string IContextPoint.ContextPointSubTypeName { get => base.ContextPointSubTypeName; set => base.ContextPointSubTypeName = value; }
        ContextPointSourceType IContextPoint.ContextPointSourceType { get => base.ContextPointSourceType; set => base.ContextPointSourceType = value; }
        string IContextPoint.ContextPointSourceTypePrettyName => base.ContextPointSourceTypePrettyName;
        ContextPointStatusType IContextPoint.ContextPointStatusType { get => base.ContextPointStatusType; set => base.ContextPointStatusType = value; }
        string IContextPoint.ContextPointStatusTypePrettyName => base.ContextPointStatusTypePrettyName;
        DateTime IContextPoint.CreatedOn { get => base.CreatedOn; set => base.CreatedOn = value; }
        DateTime IContextPoint.RetiredOn { get => base.RetiredOn; set => base.RetiredOn = value; }
        DateTime IContextPoint.ModifiedOn { get => base.ModifiedOn; set => base.ModifiedOn = value; }
        long IContextPoint.ModifiedBy { get => base.ModifiedBy; set => base.ModifiedBy = value; }
        string IContextPoint.Source { get => base.Source; set => base.Source = value; }
        string IContextPoint.SourceIdentifier { get => base.SourceIdentifier; set => base.SourceIdentifier = value; }
    }
}
