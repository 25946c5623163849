/*
 * Records one transaction of an asset map measurement delete against a storage type. It keeps
 * success, attempt count, a stack trace and an optional date.
 */
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Entity.DeleteEngines
{
    public class AssetMapMeasurementDeleteTranEntity
    {
        public long AssetMapMeasurementDeleteTransId { get; set; }
        public long AssetMapMeasurementDeleteId { get; set; }
        public DeleteEngineStorageType DeleteEngineStorageType { get; set; }
        public bool TransactionSucceeded { get; set; }
        public int Attempts { get; set; }
        public string? StackTrace { get; set; }
        /// <summary>
        /// Nullable here, while the step entity's TransactionDate is non-nullable and defaults to
        /// DateTime.Now, so a new record has no date until one is set.
        /// </summary>
        public DateTime? TransactionDate { get; set; }

        public AssetMapMeasurementDeleteTranEntity()
        {
        }

        public AssetMapMeasurementDeleteTranEntity(long assetMapMeasurementDeleteTransId, long assetMapMeasurementDeleteId, int deleteEngineStorageTypeId, bool transactionSucceeded, int attempts, string? stackTrace, DateTime? transactionDate)
        {
            AssetMapMeasurementDeleteTransId = assetMapMeasurementDeleteTransId;
            AssetMapMeasurementDeleteId = assetMapMeasurementDeleteId;
            // Unchecked int-to-enum cast, so an id outside DeleteEngineStorageType's members is
            // stored as is.
            DeleteEngineStorageType = (DeleteEngineStorageType)deleteEngineStorageTypeId;
            TransactionSucceeded = transactionSucceeded;
            Attempts = attempts;
            StackTrace = stackTrace;
            TransactionDate = transactionDate;
        }


    }
}
