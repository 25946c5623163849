/*
 * Holds one record of a delete engine item, kept as a mutable data holder. The record carries the
 * item id and its DeleteEngineItemType, an attempt count, a success flag and an optional stack
 * trace, followed by nullable asset, measurement, STUI, context point and data source ids, names
 * and type ids. Callers build it either with the parameterless constructor plus setters, or with
 * the positional constructor. The positional constructor copies its arguments straight into the
 * properties and never touches the two Sys time fields.
 */
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Entity.DeleteEngines
{
    public class AssetMapMeasurementDeleteEntity
    {
        public long AssetMapMeasurementDeleteId { get; set; }

        public long DeleteItemId { get; set; }

        /// <summary>
        /// The full constructor fills this by casting an int, and C# does no range check on that
        /// cast, so an id with no named enum member is still stored here as that number.
        /// </summary>
        public DeleteEngineItemType DeleteEngineItemType { get; set; }

        public string? StackTrace { get; set; }

        public long CreatedBy { get; set; }

        public int Attempts { get; set; }

        public bool DeleteSucceeded { get; set; }

        public long? AssetCpId { get; set; }

        public string? AssetName { get; set; }

        public int? AssetTypeId { get; set; }

        public int? AssetSubTypeId { get; set; }

        public long? MeasurementInstanceId { get; set; }

        public long? MeasurementId { get; set; }

        /// <summary>
        /// Although this property is nullable, the full constructor takes a non-nullable short, so
        /// objects built through it always carry a value here; only the parameterless constructor
        /// or the setter can leave it null.
        /// </summary>
        public short? StuiTypeId { get; set; }

        public int? StuiId { get; set; }

        public string? MeasurementStuiTypeStuiKey { get; set; }

        public long? MiToContextPointId { get; set; }

        public string? MiToContextPointName { get; set; }

        public int? MiToContextPointTypeId { get; set; }

        public int? MiToContextPointSubTypeId { get; set; }

        public long? DatasourceCpId { get; set; }

        public string? DatasourceName { get; set; }

        public int? DatasourceTypeId { get; set; }

        public int? DatasourceSubTypeId { get; set; }

        /// <summary>
        /// Neither constructor sets SysStartTime or SysEndTime, so both stay at default(DateTime)
        /// unless assigned through their setters.
        /// </summary>
        public DateTime SysStartTime { get; set; }

        public DateTime SysEndTime { get; set; }

        /// <summary>
        /// Leaves every property at its default: numeric ids and Attempts are 0, DeleteSucceeded is
        /// false, every nullable member is null and both DateTimes are default.
        /// </summary>
        public AssetMapMeasurementDeleteEntity()
        {
        }

        /// <summary>
        /// Copies each argument into its like-named property with no validation, so a null in any
        /// nullable argument passes straight through.
        /// </summary>
        public AssetMapMeasurementDeleteEntity(
            long assetMapMeasurementDeleteId,
            long deleteItemId,
            int deleteEngineItemTypeId,
            string? stackTrace,
            long createdBy,
            int attempts,
            bool deleteSucceeded,
            long? assetCpId,
            string? assetName,
            int? assetTypeId,
            int? assetSubTypeId,
            long? measurementInstanceId,
            long? measurementId,
            short stuiTypeId,
            int? stuiId,
            string? measurementStuiTypeStuiKey,
            long? miToContextPointId,
            string? miToContextPointName,
            int? miToContextPointTypeId,
            int? miToContextPointSubTypeId,
            long? datasourceCpId,
            string? datasourceName,
            int? datasourceTypeId,
            int? datasourceSubTypeId)
        {
            AssetMapMeasurementDeleteId = assetMapMeasurementDeleteId;
            DeleteItemId = deleteItemId;
            // Example: an id of 2 becomes (DeleteEngineItemType)2, whether or not the enum names
            // that value.
            DeleteEngineItemType = (DeleteEngineItemType)deleteEngineItemTypeId;
            StackTrace = stackTrace;
            CreatedBy = createdBy;
            Attempts = attempts;
            DeleteSucceeded = deleteSucceeded;
            AssetCpId = assetCpId;
            AssetName = assetName;
            AssetTypeId = assetTypeId;
            AssetSubTypeId = assetSubTypeId;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            // Implicit short to short? conversion, so StuiTypeId is never null after this
            // constructor runs.
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            MeasurementStuiTypeStuiKey = measurementStuiTypeStuiKey;
            MiToContextPointId = miToContextPointId;
            MiToContextPointName = miToContextPointName;
            MiToContextPointTypeId = miToContextPointTypeId;
            MiToContextPointSubTypeId = miToContextPointSubTypeId;
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            DatasourceTypeId = datasourceTypeId;
            DatasourceSubTypeId = datasourceSubTypeId;
        }
    }
}
