/*
 * Records one numbered step of a delete run: the storage type it touched, the list type, a text of
 * transaction steps, and success flags for the step and for the whole transaction, stamped with
 * TransactionDate.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class AssetMapMeasurementDeleteStepEntity
    {
        public long AssetMapMeasurementDeleteStepId { get; set; }
        public long AssetMapMeasurementDeleteId { get; set; }
        public DeleteEngineStorageType DeleteEngineStorageType { get; set; }
        public int StepNumber { get; set; }
        public string ListType { get; set; }
        public string TransactionSteps { get; set; }
        public bool StepSucceeded { get; set; }
        public bool TransactionSucceeded { get; set; }
        /// <summary>
        /// The DateTime.Now initializer, in local time, survives only on the parameterless
        /// constructor. The full constructor body runs after initializers and overwrites it with
        /// transactionDate.
        /// </summary>
        public DateTime TransactionDate { get; set; } = DateTime.Now;


        public AssetMapMeasurementDeleteStepEntity() { }
        public AssetMapMeasurementDeleteStepEntity(long assetMapMeasurementDeleteStepId,
                               int assetMapMeasurementDeleteId,
                               int deleteEngineStorageTypeId,
                               int stepNumber,
                               string listType,
                               string transactionSteps,
                               bool stepSucceeded,
                               bool transactionSucceeded,
                               DateTime transactionDate)
        {
            this.AssetMapMeasurementDeleteStepId = assetMapMeasurementDeleteStepId;
            this.AssetMapMeasurementDeleteId = assetMapMeasurementDeleteId;
            // Unchecked cast: any integer is accepted, including one with no named
            // DeleteEngineStorageType member.
            this.DeleteEngineStorageType = (DeleteEngineStorageType)deleteEngineStorageTypeId;
            this.StepNumber = stepNumber;
            this.ListType = listType;
            this.TransactionSteps = transactionSteps;
            this.StepSucceeded = stepSucceeded;
            this.TransactionSucceeded = transactionSucceeded;
            this.TransactionDate = transactionDate;
        }
    }
}
