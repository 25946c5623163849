/*
 * Carries one measurement's batch recalculation context (ids, time window, operation, service type
 * and value series) between steps, with no behaviour beyond constructors. Flat overloads take raw
 * ids and narrow them, and the two copy constructors derive a message for a calculated series from
 * an existing one. TrackingMeasurementDetails holds the tracking half, and one constructor
 * combines it with asset and site context. Dictionaries passed in or copied are stored by
 * reference, so a source message, a derived message and the caller can all see the same series.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries;
using Bratero.IndustrialPlatform.Library.Base.BatchCalculation;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Model.BatchCalculation.Compliance;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.BatchCalculation
{
    /// <summary>
    /// Message passed between batch recalculation steps; each constructor fills a different subset
    /// of fields, and the rest keep their defaults.
    /// </summary>
    public class BatchCalculationTrackingMessage
    {
        /// <summary>
        /// Every constructor except the parameterless one sets this and ToMeasurementInstanceId, so
        /// these two are the fields a derived message is sure to share with its source.
        /// </summary>
        public long DataSourceContextPointId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        /// <summary>
        /// The flat overloads take non-nullable DateTime, so StartOn and EndBefore are always set
        /// there. Both copy constructors leave them null.
        /// </summary>
        public DateTime? StartOn { get; set; }

        public DateTime? EndBefore { get; set; }
        /// <summary>
        /// Only the minimal and flat overloads set PlatformModifiedOn; the other constructors leave
        /// it null.
        /// </summary>
        public DateTime? PlatformModifiedOn { get; set; }
        /// <summary>
        /// The flat overloads cast an Int16 straight to this enum with no range check, so a number
        /// with no named member is stored as it is.
        /// </summary>
        public BatchCalculationOperation Operation { get; set; }
        public long PortCpId { get; set; }
        public long SiteCpId { get; set; }
        public long CorporateAccountCpId { get; set; }
        public long AssetCpId { get; set; }
        /// <summary>
        /// Stays null unless built by the asset-context constructor or the overload that takes
        /// countryCpId.
        /// </summary>
        public long? CountryCpId { get; set; }
        /// <summary>
        /// Defaults to 0 rather than null, so a message built without a system id reads as 0.
        /// </summary>
        public long? SystemCpId { get; set; } = 0;
        public long DagId { get; set; }
        /// <summary>
        /// No flat overload sets DataSource or DataSourceGroup; they come only from a source
        /// message or from TrackingMeasurementDetails.
        /// </summary>
        public DataSourceType DataSource { get; set; }
        public string DataSourceGroup { get; set; }
        public long AssetSubTypeId { get; set; }
        public long PortSubTypeId { get; set; }
        /// <summary>
        /// The flat overloads narrow this from long, while ContextPointSubTypeId stays long.
        /// Neither copy constructor nor the asset-context constructor sets it, so it reads 0 there.
        /// </summary>
        public int ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        /// <summary>
        /// The first copy constructor replaces this with its measurementId argument, and the second
        /// copies it from the source.
        /// </summary>
        public int MeasurementId { get; set; }
        /// <summary>
        /// Nullable so the asset-context constructor can carry a missing id through as null, which
        /// the flat overloads cannot do.
        /// </summary>
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
        public string Tag { get; set; }

        /// <summary>
        /// Set only by the two copy constructors; every other constructor leaves the enum default.
        /// </summary>
        public CalculationLevel CalculationLevel { get; set; }

        /// <summary>
        /// Keyed by timestamp; a null value marks a timestamp with no measurement value.
        /// </summary>
        public Dictionary<DateTime, double?> OriginalMeasurementValues { get; set; }
        /// <summary>
        /// Filled only by the two copy constructors, from the dictionary they are given, stored by
        /// reference.
        /// </summary>
        public Dictionary<DateTime, double?> CalculatedMeasurementValues { get; set; }
        /// <summary>
        /// No constructor here sets ComplianceValues or ComplianceMeasurementValues, so they stay
        /// null unless assigned through their setters.
        /// </summary>
        public Dictionary<DateTime, FrequencyDetails> ComplianceValues { get; set; }
        public Dictionary<DateTime, double> ComplianceMeasurementValues { get; set; }
        /// <summary>
        /// Raw text form of the service type; only the TrackingMeasurementDetails constructor turns
        /// it into ServiceType.
        /// </summary>
        public string ServiceTypeIds { get; set; }

        /// <summary>
        /// The flat overloads never set this and store only ServiceTypeIds, so ServiceType keeps
        /// the enum default until a copy or asset-context constructor sets it.
        /// </summary>
        public ServiceType ServiceType { get; set; }
        public string AssetSubTypeIdName { get; set; }
        public string PortSubTypeName { get; set; }
        /// <summary>
        /// Set only by the overload whose last argument is instanceId; it reads 0 otherwise.
        /// </summary>
        public long InstanceId { get; set; }

        /// <summary>
        /// No constructor assigns this list, so it is null until a caller sets it.
        /// </summary>
        public List<MeasurementValue> MeasureValuesAndAdditionalData { get; set; }

        /// <summary>
        /// Leaves each property at its default, with SystemCpId reading 0 from its initializer.
        /// </summary>
        public BatchCalculationTrackingMessage()
        { }


        /// <summary>
        /// Minimal form: sets only the identifiers, time window and operation; all context ids stay
        /// at their defaults.
        /// </summary>
        public BatchCalculationTrackingMessage(long dataSourceContextPointId, long toMeasurementInstanceId, DateTime? startOn, DateTime? endBefore,
            DateTime? platformModifiedOn, BatchCalculationOperation operation)
        {
            // Nullable dates are stored as given, so a null window bound stays null here.
            DataSourceContextPointId = dataSourceContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            StartOn = startOn;
            EndBefore = endBefore;
            PlatformModifiedOn = platformModifiedOn;
            Operation = operation;
        }


        /// <summary>
        /// The parameters named assetId and portId fill AssetSubTypeId and PortSubTypeId, not
        /// CpIds. Narrowing casts to int give no overflow check by default, so ids beyond int range
        /// wrap silently.
        /// </summary>
        public BatchCalculationTrackingMessage(long dataSourceContextPointId, long toMeasurementInstanceId, DateTime startOn, DateTime endBefore, DateTime platformModifiedOn, Int16 operation,
                                               long portCpId, long siteCpId, long corporateAccountCpId, long assetCpId, long systemCpId, long dagId, long assetId, long portId, long contextPointTypeId,
                                               long contextPointSubTypeId, long measurementId, long stuiTypeId, long stuiId, string tag, string assetSubTypeName, string portSubTypeName, string serviceTypeIds,
                                               Dictionary<DateTime, double?> orginalMeasurementValues)

        {
            // DataSource, DataSourceGroup, ServiceType, CalculationLevel and CountryCpId are not
            // parameters, so they keep their defaults after this body.
            DataSourceContextPointId = dataSourceContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            StartOn = startOn;
            EndBefore = endBefore;
            PlatformModifiedOn = platformModifiedOn;
            // Example: operation 2 becomes (BatchCalculationOperation)2 whether or not a member
            // has that value.
            Operation = (BatchCalculationOperation)operation;
            PortCpId = portCpId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetCpId = assetCpId;
            SystemCpId = systemCpId;
            DagId = dagId;
            AssetSubTypeId = assetId;
            PortSubTypeId = portId;
            // Only ContextPointTypeId, MeasurementId and the two Stui ids are narrowed;
            // ContextPointSubTypeId and the context ids keep their long values.
            ContextPointTypeId = (int)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = (int)measurementId;
            // A Stui id is always set here, even when the caller meant none, so 0 cannot be told
            // apart from absent.
            StuiTypeId = (int)stuiTypeId;
            StuiId = (int)stuiId;
            Tag = tag;
            AssetSubTypeIdName = assetSubTypeName;
            PortSubTypeName = portSubTypeName;
            ServiceTypeIds = serviceTypeIds;
            // The caller's dictionary is stored as given, so later edits by the caller show up in
            // this message.
            OriginalMeasurementValues = orginalMeasurementValues;
        }


        /// <summary>
        /// Same as the previous constructor but leaves OriginalMeasurementValues null.
        /// </summary>
        public BatchCalculationTrackingMessage(long dataSourceContextPointId, long toMeasurementInstanceId, DateTime startOn, DateTime endBefore, DateTime platformModifiedOn, Int16 operation,
                                               long portCpId, long siteCpId, long corporateAccountCpId, long assetCpId, long systemCpId, long dagId, long assetId, long portId, long contextPointTypeId,
                                               long contextPointSubTypeId, long measurementId, long stuiTypeId, long stuiId, string tag, string assetSubTypeName, string portSubTypeName, string serviceTypeIds)

        {
            // Assigns the same fields in the same order as the 24-argument body. A property added
            // to one flat overload has to be added to each of them to keep the overloads
            // equivalent.
            DataSourceContextPointId = dataSourceContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            StartOn = startOn;
            EndBefore = endBefore;
            PlatformModifiedOn = platformModifiedOn;
            Operation = (BatchCalculationOperation)operation;
            PortCpId = portCpId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetCpId = assetCpId;
            SystemCpId = systemCpId;
            DagId = dagId;
            AssetSubTypeId = assetId;
            PortSubTypeId = portId;
            ContextPointTypeId = (int)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = (int)measurementId;
            StuiTypeId = (int)stuiTypeId;
            StuiId = (int)stuiId;
            Tag = tag;
            AssetSubTypeIdName = assetSubTypeName;
            PortSubTypeName = portSubTypeName;
            ServiceTypeIds = serviceTypeIds;

        }

        /// <summary>
        /// Derives a message for another measurement. The time window, operation, type ids and
        /// original values are not copied and stay at their defaults.
        /// </summary>
        public BatchCalculationTrackingMessage(BatchCalculationTrackingMessage batchCalculationTrackingMessage, int measurementId, ServiceType serviceType, CalculationLevel calculationLevel, Dictionary<DateTime, double?> performedMeasurementValues)

        {
            // The source message is read without a null check, so passing null throws
            // NullReferenceException on this first access.
            DataSourceContextPointId = batchCalculationTrackingMessage.DataSourceContextPointId;
            ToMeasurementInstanceId = batchCalculationTrackingMessage.ToMeasurementInstanceId;
            PortCpId = batchCalculationTrackingMessage.PortCpId;
            SiteCpId = batchCalculationTrackingMessage.SiteCpId;
            CorporateAccountCpId = batchCalculationTrackingMessage.CorporateAccountCpId;
            AssetCpId = batchCalculationTrackingMessage.AssetCpId;
            SystemCpId = batchCalculationTrackingMessage.SystemCpId;
            DagId = batchCalculationTrackingMessage.DagId;

            // DataSource and DataSourceGroup are copied even though no flat overload fills them,
            // so they hold values only if the source was built another way or set afterwards.
            DataSource = batchCalculationTrackingMessage.DataSource;
            DataSourceGroup = batchCalculationTrackingMessage.DataSourceGroup;
            AssetSubTypeId = batchCalculationTrackingMessage.AssetSubTypeId;
            PortSubTypeId = batchCalculationTrackingMessage.PortSubTypeId;
            // The new measurement id replaces the source's, so the derived message describes
            // another measurement in the same context.
            MeasurementId = measurementId;
            StuiTypeId = batchCalculationTrackingMessage.StuiTypeId;
            StuiId = batchCalculationTrackingMessage.StuiId;
            Tag = batchCalculationTrackingMessage.Tag;
            AssetSubTypeIdName = batchCalculationTrackingMessage.AssetSubTypeIdName;
            PortSubTypeName = batchCalculationTrackingMessage.PortSubTypeName;
            ServiceType = serviceType;
            CalculationLevel = calculationLevel;

            // Only the computed series is carried; OriginalMeasurementValues is null on this
            // derived message.
            CalculatedMeasurementValues = performedMeasurementValues;
        }
        /// <summary>
        /// Keeps the source measurement id and shares its original-value dictionary, so the two
        /// messages reference the same instance.
        /// </summary>
        public BatchCalculationTrackingMessage(BatchCalculationTrackingMessage batchCalculationTrackingMessage, ServiceType serviceType, CalculationLevel calculationLevel, Dictionary<DateTime, double?> calculatedMeasurementValues)

        {
            // Field-for-field the same copy as the previous constructor, except that MeasurementId
            // and OriginalMeasurementValues come from the source.
            DataSourceContextPointId = batchCalculationTrackingMessage.DataSourceContextPointId;
            ToMeasurementInstanceId = batchCalculationTrackingMessage.ToMeasurementInstanceId;
            PortCpId = batchCalculationTrackingMessage.PortCpId;
            SiteCpId = batchCalculationTrackingMessage.SiteCpId;
            CorporateAccountCpId = batchCalculationTrackingMessage.CorporateAccountCpId;
            AssetCpId = batchCalculationTrackingMessage.AssetCpId;
            SystemCpId = batchCalculationTrackingMessage.SystemCpId;
            DagId = batchCalculationTrackingMessage.DagId;

            DataSource = batchCalculationTrackingMessage.DataSource;
            DataSourceGroup = batchCalculationTrackingMessage.DataSourceGroup;
            AssetSubTypeId = batchCalculationTrackingMessage.AssetSubTypeId;
            PortSubTypeId = batchCalculationTrackingMessage.PortSubTypeId;
            MeasurementId = batchCalculationTrackingMessage.MeasurementId;
            StuiTypeId = batchCalculationTrackingMessage.StuiTypeId;
            StuiId = batchCalculationTrackingMessage.StuiId;
            Tag = batchCalculationTrackingMessage.Tag;
            AssetSubTypeIdName = batchCalculationTrackingMessage.AssetSubTypeIdName;
            PortSubTypeName = batchCalculationTrackingMessage.PortSubTypeName;
            ServiceType = serviceType;
            CalculationLevel = calculationLevel;

            CalculatedMeasurementValues = calculatedMeasurementValues;
            OriginalMeasurementValues = batchCalculationTrackingMessage.OriginalMeasurementValues;
        }

        /// <summary>
        /// Builds from stored tracking details plus asset context. Operation, PlatformModifiedOn,
        /// ServiceTypeIds and ContextPointType ids are not taken from the details.
        /// </summary>
        public BatchCalculationTrackingMessage(long assetCpId, long assetSubTypeId, string assetSubTypeIdName, long corporateAccountCpId, long dagId, long portCpId, long portSubTypeId, string portSubTypeName, long siteCpId, long? systemCpId, TrackingMeasurementDetails trackingMessage, long? countryCpId)
        {
            // trackingMessage is dereferenced without a null check, so a null argument throws
            // NullReferenceException here.
            DataSourceContextPointId = trackingMessage.DataSourceContextPointId;
            ToMeasurementInstanceId = trackingMessage.ToMeasurementInstanceId;
            StartOn = trackingMessage.StartOn;
            EndBefore = trackingMessage.EndBefore;
            PortCpId = portCpId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetCpId = assetCpId;
            // A null systemCpId is stored as null and replaces the initializer's 0.
            SystemCpId = systemCpId;
            DagId = dagId;

            // TrackingMeasurementDetails' own constructor does not set DataSource or
            // DataSourceGroup, so these hold defaults unless the details object had them set
            // through its setters.
            DataSource = trackingMessage.DataSource;
            DataSourceGroup = trackingMessage.DataSourceGroup;
            AssetSubTypeId = assetSubTypeId;
            PortSubTypeId = portSubTypeId;
            MeasurementId = trackingMessage.MeasurementId;
            // Null Stui ids in the details pass through as null, unlike the flat overloads, which
            // always store a number.
            StuiTypeId = trackingMessage.StuiTypeId;
            StuiId = trackingMessage.StuiId;
            Tag = trackingMessage.Tag;
            // ServiceTypeIds must parse as one integer, for example "3" gives ServiceType 3. A
            // null string gives 0, and text such as "1,2" throws FormatException. An integer not
            // defined in the enum is still accepted.
            ServiceType = (ServiceType)Enum.ToObject(typeof(ServiceType), Convert.ToInt32(trackingMessage.ServiceTypeIds));
            AssetSubTypeIdName = assetSubTypeIdName;
            PortSubTypeName = portSubTypeName;
            // The only constructor that takes CountryCpId as long? and can therefore store null.
            CountryCpId = countryCpId;
        }
        /// <summary>
        /// Same as the 23-argument form, without original values, plus the InstanceId.
        /// </summary>
        public BatchCalculationTrackingMessage(long dataSourceContextPointId, long toMeasurementInstanceId, DateTime startOn, DateTime endBefore, DateTime platformModifiedOn, Int16 operation,
                                               long portCpId, long siteCpId, long corporateAccountCpId, long assetCpId, long systemCpId, long dagId, long assetId, long portId, long contextPointTypeId,
                                               long contextPointSubTypeId, long measurementId, long stuiTypeId, long stuiId, string tag, string assetSubTypeName, string portSubTypeName, string serviceTypeIds, long instanceId)

        {
            // Besides InstanceId, this leaves OriginalMeasurementValues null like the 23-argument
            // form.
            DataSourceContextPointId = dataSourceContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            StartOn = startOn;
            EndBefore = endBefore;
            PlatformModifiedOn = platformModifiedOn;
            Operation = (BatchCalculationOperation)operation;
            PortCpId = portCpId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetCpId = assetCpId;
            SystemCpId = systemCpId;
            DagId = dagId;
            AssetSubTypeId = assetId;
            PortSubTypeId = portId;
            ContextPointTypeId = (int)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = (int)measurementId;
            StuiTypeId = (int)stuiTypeId;
            StuiId = (int)stuiId;
            Tag = tag;
            AssetSubTypeIdName = assetSubTypeName;
            PortSubTypeName = portSubTypeName;
            ServiceTypeIds = serviceTypeIds;
            // Example: instanceId 42 gives InstanceId 42; every other overload leaves it at 0.
            InstanceId = instanceId;
        }

        /// <summary>
        /// The only flat-argument form that also sets CountryCpId; it is passed just before
        /// systemCpId, so argument order differs from the other overloads.
        /// </summary>
        public BatchCalculationTrackingMessage(long dataSourceContextPointId, long toMeasurementInstanceId, DateTime startOn, DateTime endBefore, DateTime platformModifiedOn, Int16 operation,
                                               long portCpId, long siteCpId, long corporateAccountCpId, long assetCpId, long countryCpId, long systemCpId, long dagId, long assetId, long portId, long contextPointTypeId,
                                               long contextPointSubTypeId, long measurementId, long stuiTypeId, long stuiId, string tag, string assetSubTypeName, string portSubTypeName, string serviceTypeIds)

        {
            DataSourceContextPointId = dataSourceContextPointId;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            StartOn = startOn;
            EndBefore = endBefore;
            PlatformModifiedOn = platformModifiedOn;
            Operation = (BatchCalculationOperation)operation;
            PortCpId = portCpId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetCpId = assetCpId;
            // A long widens to long? implicitly, so this overload always stores a non-null
            // CountryCpId.
            CountryCpId = countryCpId;
            SystemCpId = systemCpId;
            DagId = dagId;
            AssetSubTypeId = assetId;
            PortSubTypeId = portId;
            ContextPointTypeId = (int)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = (int)measurementId;
            StuiTypeId = (int)stuiTypeId;
            StuiId = (int)stuiId;
            Tag = tag;
            AssetSubTypeIdName = assetSubTypeName;
            PortSubTypeName = portSubTypeName;
            // CountryCpId is set here, but InstanceId and OriginalMeasurementValues stay at their
            // defaults.
            ServiceTypeIds = serviceTypeIds;
        }
    }

    /// <summary>
    /// Tracking fields without asset or site context; the constructor taking asset context expands
    /// it into a full message.
    /// </summary>
    public class TrackingMeasurementDetails
    {
        /// <summary>
        /// The asset-context constructor of BatchCalculationTrackingMessage reads each property
        /// here except Operation, ContextPointTypeId and ContextPointSubTypeId.
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }
        public long DataSourceContextPointId { get; set; }
        public DateTime? StartOn { get; set; }
        public DateTime? EndBefore { get; set; }
        public BatchCalculationOperation Operation { get; set; }
        public DataSourceType DataSource { get; set; }
        public string DataSourceGroup { get; set; }
        public int ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public int MeasurementId { get; set; }
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// Kept as text; the asset-context constructor turns it into ServiceType and throws if it
        /// is not a single integer.
        /// </summary>
        public string ServiceTypeIds { get; set; }

        /// <summary>
        /// Leaves each property at its default, with null dates, Stui ids and strings.
        /// </summary>
        public TrackingMeasurementDetails() { }
        /// <summary>
        /// DataSource and DataSourceGroup are not parameters here and keep their defaults.
        /// </summary>
        public TrackingMeasurementDetails(long contextPointSubTypeId, int contextPointTypeId, long dataSourceContextPointId, DateTime? endBefore, int measurementId, BatchCalculationOperation operation, string serviceTypeIds, DateTime? startOn, int? stuiId, int? stuiTypeId, string tag, long toMeasurementInstanceId)
        {
            // Parameters are in alphabetical order, not field order, and stuiId comes before
            // stuiTypeId, the reverse of the BatchCalculationTrackingMessage overloads, so
            // positional callers must follow this list.
            ToMeasurementInstanceId = toMeasurementInstanceId;
            DataSourceContextPointId = dataSourceContextPointId;
            StartOn = startOn;
            EndBefore = endBefore;
            Operation = operation;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            Tag = tag;
            ServiceTypeIds = serviceTypeIds;
        }
    }

}
