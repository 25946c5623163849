/*
 * Records one numbered step of an asset map measurement delete for a given storage type. It tracks
 * the step's list type and transaction text, whether the step and the transaction succeeded, and
 * when.
 */
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Entity.DeleteEngines
{
    public class AssetMapMeasurementDeleteStepEntity
    {
        public long AssetMapMeasurementDeleteStepId { get; set; }
        public long AssetMapMeasurementDeleteId { get; set; }
        public DeleteEngineStorageType DeleteEngineStorageType { get; set; }
        public int StepNumber { get; set; }
        public string? ListType { get; set; }
        public string? TransactionSteps { get; set; }
        public bool StepSucceeded { get; set; }
        public bool TransactionSucceeded { get; set; }
        /// <summary>
        /// Defaults to local time at construction when the parameterless constructor is used. The
        /// full constructor overwrites it with the given value.
        /// </summary>
        public DateTime TransactionDate { get; set; } = DateTime.Now;

        public AssetMapMeasurementDeleteStepEntity()
        {
        }

        public AssetMapMeasurementDeleteStepEntity(long assetMapMeasurementDeleteStepId, long assetMapMeasurementDeleteId, int deleteEngineStorageTypeId, int stepNumber, string? listType, string? transactionSteps, bool stepSucceeded, bool transactionSucceeded, DateTime transactionDate)
        {
            AssetMapMeasurementDeleteStepId = assetMapMeasurementDeleteStepId;
            AssetMapMeasurementDeleteId = assetMapMeasurementDeleteId;
            // The int is cast to DeleteEngineStorageType without checking that it is a defined
            // member, so unknown ids pass through as raw enum values.
            DeleteEngineStorageType = (DeleteEngineStorageType)deleteEngineStorageTypeId;
            StepNumber = stepNumber;
            ListType = listType;
            TransactionSteps = transactionSteps;
            StepSucceeded = stepSucceeded;
            TransactionSucceeded = transactionSucceeded;
            TransactionDate = transactionDate;
        }

    }
}
