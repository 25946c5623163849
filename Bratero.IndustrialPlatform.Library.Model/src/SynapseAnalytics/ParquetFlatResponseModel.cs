/*
 * Flattens one telemetry measure row into typed properties. The wide constructor takes column
 * values named after their nested source paths and converts them: the id text to a Guid, enum
 * texts through EnumConverterUtility, long ids to int, integer flag texts to bool, and MeasureDate
 * is cut to whole minutes. Another partial declaration of this class adds three members and a
 * longer constructor with the same conversions.
 */
using System;
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.SynapseAnalytics
{
    public partial class ParquetFlatResponseModel
    {
        public string SchemaId { get; set; }
        /// <summary>
        /// Guid.Empty when the id column is null.
        /// </summary>
        public Guid Id { get; set; }
        public long IdentCpId { get; set; }
        public DateTime IdentEarliest { get; set; }
        /// <summary>
        /// Parsed from the ident_dateTimeKind text, like the other enum properties below.
        /// </summary>
        public DateTimeKind IdentDateTimeKind { get; set; }
        public long CpId { get; set; }
        public string CpSubType { get; set; }
        public string CpType { get; set; }
        public long DataSourceCpId { get; set; }
        /// <summary>
        /// Comes from the data source subtype text converted to DataSourceType, not from a context
        /// point id.
        /// </summary>
        public DataSourceType DataSource { get; set; }
        public long SiteCpId { get; set; }
        public long CorporateAccountCpId { get; set; }
        public string AssetCpSubType { get; set; }
        public string AssetCpType { get; set; }
        public long AssetCpId { get; set; }
        public long SystemCpId { get; set; }
        /// <summary>
        /// CpParentType and CpParentSubType take the system type and subtype.
        /// </summary>
        public string CpParentType { get; set; }
        public string CpParentSubType { get; set; }
        public TelemetryType TelemetryType { get; set; }
        public string DeviceId { get; set; }
        public TelemetryForm TelemetryForm { get; set; }
        public string FileName { get; set; }
        public string SerialNumber { get; set; }
        public string SourceMappingKey { get; set; }
        public DateTime RecieveDate { get; set; }
        /// <summary>
        /// Truncated to the minute by the constructor, while RecieveDate keeps its full precision.
        /// </summary>
        public DateTime MeasureDate { get; set; }
        public string Comment { get; set; }
        public string MeasureIdHash { get; set; }
        public double MeasureValue { get; set; }
        public string MeasureValueText { get; set; }
        public string MeasureValueTag { get; set; }
        public string MeasureValueTagText { get; set; }
        /// <summary>
        /// These four ids and MeasureValueSourceId are ints although their columns arrive as longs;
        /// the constructor narrows them.
        /// </summary>
        public int MeasureValueInstance { get; set; }
        public int MeasureValueMeasurementId { get; set; }
        public int MeasureValueStuiTypeId { get; set; }
        public int MeasureValueStuiId { get; set; }
        /// <summary>
        /// UnkUnit and IsScaled come from text holding integers, converted by the constructor.
        /// </summary>
        public bool UnkUnit { get; set; }
        public bool IsScaled { get; set; }
        /// <summary>
        /// Kept as a long, unlike the other measure value ids.
        /// </summary>
        public long MeasureValueMeasurementInstanceId { get; set; }
        public int MeasureValueSourceId { get; set; }
        public string MeasureValueSourceName { get; set; }
        public string MeasuresId { get; set; }

        /// <summary>
        /// Leaves every property at its default: zero ids, null strings, Guid.Empty and
        /// DateTime.MinValue.
        /// </summary>
        public ParquetFlatResponseModel() { }
        /// <summary>
        /// Callers pass forty-two values positionally in this order; note that the asset pair comes
        /// as type then subType, the reverse of the context point pair.
        /// </summary>
        public ParquetFlatResponseModel(string schemaVersion, string id, long ident_cpId, DateTime ident_earliest, string ident_dateTimeKind, long meta_contextPoint_bratero3DContextPointId, string meta_contextPoint_subType, string meta_contextPoint_type, long meta_dataSource_bratero3DContextPointId, string meta_dataSource_subType, long meta_site_bratero3DContextPointId, long meta_corporateAccount_bratero3DContextPointId, string meta_asset_type, string meta_asset_subType, long meta_asset_bratero3DContextPointId, long meta_system_bratero3DContextPointId, string meta_system_type, string meta_system_subType, string meta_msgMeta_telemetryType, string meta_msgMeta_deviceId, string meta_msgMeta_telemetryForm, string meta_msgMeta_filename, string meta_msgMeta_serialNumber, string meta_msgMeta_sourceMappingKey, DateTime measures_receivedDate, DateTime measures_measureDate, string measures_comment, string measures_measureIdHash, double measures_measureValues_value, string measures_measureValues_valueText, string measures_measureValues_tag, string measures_measureValues_text, long measures_measureValues_instance, long measures_measureValues_measurement_Id, long measures_measureValues_stui_stuiTypeId, long measures_measureValues_stui_stuiId, string measures_measureValues_unkUnit, string measures_measureValues_isScaled, long measures_measureValues_measurementInstanceId, long measures_measureValues_sourceId, string measures_measureValues_sourceName, string measures_id)
        {
            SchemaId = schemaVersion;
            // A null id gives Guid.Empty; non-null text that is not a valid Guid makes Guid.Parse
            // throw FormatException.
            Id = id == null ? default : Guid.Parse(id);
            IdentCpId = ident_cpId;
            IdentEarliest = ident_earliest;
            IdentDateTimeKind = EnumConverterUtility.ToEnum<DateTimeKind>(ident_dateTimeKind);
            CpId = meta_contextPoint_bratero3DContextPointId;
            CpSubType = meta_contextPoint_subType;
            CpType = meta_contextPoint_type;
            DataSourceCpId = meta_dataSource_bratero3DContextPointId;
            // The subType text, not a type, selects the DataSourceType value.
            DataSource = EnumConverterUtility.ToEnum<DataSourceType>(meta_dataSource_subType);
            SiteCpId = meta_site_bratero3DContextPointId;
            CorporateAccountCpId = meta_corporateAccount_bratero3DContextPointId;
            AssetCpType = meta_asset_type;
            AssetCpSubType = meta_asset_subType;
            AssetCpId = meta_asset_bratero3DContextPointId;
            SystemCpId = meta_system_bratero3DContextPointId;
            CpParentType = meta_system_type;
            CpParentSubType = meta_system_subType;
            TelemetryType = EnumConverterUtility.ToEnum<TelemetryType>(meta_msgMeta_telemetryType);
            DeviceId = meta_msgMeta_deviceId;
            TelemetryForm = EnumConverterUtility.ToEnum<TelemetryForm>(meta_msgMeta_telemetryForm);
            FileName = meta_msgMeta_filename;
            SerialNumber = meta_msgMeta_serialNumber;
            SourceMappingKey = meta_msgMeta_sourceMappingKey;
            RecieveDate = measures_receivedDate;
            // Rebuilds the date from year through minute with zero seconds and milliseconds, so
            // 10:42:37.250 becomes 10:42:00.000; this DateTime constructor also sets Kind to
            // Unspecified, whatever the input Kind was.
            MeasureDate = new DateTime(measures_measureDate.Year, measures_measureDate.Month, measures_measureDate.Day, measures_measureDate.Hour, measures_measureDate.Minute, 0, 0);
            Comment = measures_comment;
            MeasureIdHash = measures_measureIdHash;
            MeasureValue = measures_measureValues_value;
            MeasureValueText = measures_measureValues_valueText;
            MeasureValueTag = measures_measureValues_tag;
            MeasureValueTagText = measures_measureValues_text;
            // Convert.ToInt32 on a long throws OverflowException outside the int range, so an
            // instance of 3000000000 fails here.
            MeasureValueInstance = Convert.ToInt32(measures_measureValues_instance);
            MeasureValueMeasurementId = Convert.ToInt32(measures_measureValues_measurement_Id);
            MeasureValueStuiTypeId = Convert.ToInt32(measures_measureValues_stui_stuiTypeId);
            MeasureValueStuiId = Convert.ToInt32(measures_measureValues_stui_stuiId);
            // Convert.ToInt32 parses the text and Convert.ToBoolean maps nonzero to true: "1" or
            // "2" give true, "0" or null give false, and text such as "true" throws
            // FormatException.
            UnkUnit = Convert.ToBoolean(Convert.ToInt32(measures_measureValues_unkUnit));
            IsScaled = Convert.ToBoolean(Convert.ToInt32(measures_measureValues_isScaled));
            // Assigned as a long with no narrowing, so any long value is kept.
            MeasureValueMeasurementInstanceId = measures_measureValues_measurementInstanceId;
            MeasureValueSourceId = Convert.ToInt32(measures_measureValues_sourceId);
            MeasureValueSourceName = measures_measureValues_sourceName;
            MeasuresId = measures_id;
        }
    }
}
