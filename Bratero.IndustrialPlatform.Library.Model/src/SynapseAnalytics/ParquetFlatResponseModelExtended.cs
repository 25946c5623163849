/*
 * Adds an origin type, a source application and a MeasureDate_rank value to
 * ParquetFlatResponseModel, with a forty-five-parameter constructor that repeats the shorter
 * constructor's conversions and then sets these three. Each constructor sets every shared property
 * itself without calling the other, so a change to one conversion has to be made in both to keep
 * their results alike.
 */
using System;
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.SynapseAnalytics
{
    public partial class ParquetFlatResponseModel
    {
        public string MeasureValueOriginType { get; set; }
        public string MeasureValueSourceApplication { get; set; }
        /// <summary>
        /// Taken as given from its column; no ranking is computed here.
        /// </summary>
        public long MeasureDate_rank { get; set; }

        /// <summary>
        /// The first forty-two parameters match the shorter constructor in name, type and order;
        /// only the last three are new.
        /// </summary>
        public ParquetFlatResponseModel(string schemaVersion, string id, long ident_cpId, DateTime ident_earliest, string ident_dateTimeKind, long meta_contextPoint_bratero3DContextPointId, string meta_contextPoint_subType, string meta_contextPoint_type, long meta_dataSource_bratero3DContextPointId, string meta_dataSource_subType, long meta_site_bratero3DContextPointId, long meta_corporateAccount_bratero3DContextPointId, string meta_asset_type, string meta_asset_subType, long meta_asset_bratero3DContextPointId, long meta_system_bratero3DContextPointId, string meta_system_type, string meta_system_subType, string meta_msgMeta_telemetryType, string meta_msgMeta_deviceId, string meta_msgMeta_telemetryForm, string meta_msgMeta_filename, string meta_msgMeta_serialNumber, string meta_msgMeta_sourceMappingKey, DateTime measures_receivedDate, DateTime measures_measureDate, string measures_comment, string measures_measureIdHash, double measures_measureValues_value, string measures_measureValues_valueText, string measures_measureValues_tag, string measures_measureValues_text, long measures_measureValues_instance, long measures_measureValues_measurement_Id, long measures_measureValues_stui_stuiTypeId, long measures_measureValues_stui_stuiId, string measures_measureValues_unkUnit, string measures_measureValues_isScaled, long measures_measureValues_measurementInstanceId, long measures_measureValues_sourceId, string measures_measureValues_sourceName, string measures_id, string measures_measureValues_originType, string measures_measureValues_sourceApplication, long measureDate_rank)
        {
            SchemaId = schemaVersion;
            // A null id gives Guid.Empty; invalid Guid text throws FormatException.
            Id = id == null ? default : Guid.Parse(id);
            IdentCpId = ident_cpId;
            IdentEarliest = ident_earliest;
            IdentDateTimeKind = EnumConverterUtility.ToEnum<DateTimeKind>(ident_dateTimeKind);
            CpId = meta_contextPoint_bratero3DContextPointId;
            CpSubType = meta_contextPoint_subType;
            CpType = meta_contextPoint_type;
            DataSourceCpId = meta_dataSource_bratero3DContextPointId;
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
            // Truncated to the minute with Kind Unspecified, e.g. 23:59:59.999 becomes
            // 23:59:00.000.
            MeasureDate = new DateTime(measures_measureDate.Year, measures_measureDate.Month, measures_measureDate.Day, measures_measureDate.Hour, measures_measureDate.Minute, 0, 0);
            Comment = measures_comment;
            MeasureIdHash = measures_measureIdHash;
            MeasureValue = measures_measureValues_value;
            MeasureValueText = measures_measureValues_valueText;
            MeasureValueTag = measures_measureValues_tag;
            MeasureValueTagText = measures_measureValues_text;
            // Narrowing from long throws OverflowException above 2147483647 or below -2147483648.
            MeasureValueInstance = Convert.ToInt32(measures_measureValues_instance);
            MeasureValueMeasurementId = Convert.ToInt32(measures_measureValues_measurement_Id);
            MeasureValueStuiTypeId = Convert.ToInt32(measures_measureValues_stui_stuiTypeId);
            MeasureValueStuiId = Convert.ToInt32(measures_measureValues_stui_stuiId);
            // "0" or null gives false, any other integer text gives true, and non-integer text
            // throws FormatException.
            UnkUnit = Convert.ToBoolean(Convert.ToInt32(measures_measureValues_unkUnit));
            IsScaled = Convert.ToBoolean(Convert.ToInt32(measures_measureValues_isScaled));
            MeasureValueMeasurementInstanceId = measures_measureValues_measurementInstanceId;
            MeasureValueSourceId = Convert.ToInt32(measures_measureValues_sourceId);
            MeasureValueSourceName = measures_measureValues_sourceName;
            MeasuresId = measures_id;

            // These three values are the only ones set beyond the shorter constructor, which
            // leaves them null, null and zero.
            MeasureValueOriginType = measures_measureValues_originType;
            MeasureValueSourceApplication = measures_measureValues_sourceApplication;
            MeasureDate_rank = measureDate_rank;
        }
    }
}
