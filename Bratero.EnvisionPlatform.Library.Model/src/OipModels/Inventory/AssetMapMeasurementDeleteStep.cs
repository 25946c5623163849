/*
 * Gives a constructible model for one logged step of an asset-map measurement delete. It passes
 * every value straight to AssetMapMeasurementDeleteStepEntity, which does the storage-type cast
 * and keeps the fields.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    public class AssetMapMeasurementDeleteStep : AssetMapMeasurementDeleteStepEntity
    { 
        public AssetMapMeasurementDeleteStep() { }
        /// <summary>
        /// assetMapMeasurementDeleteId arrives as an int and widens to the base's long property;
        /// deleteEngineStorageTypeId is an int that the base casts to DeleteEngineStorageType.
        /// </summary>
        public AssetMapMeasurementDeleteStep(long assetMapMeasurementDeleteStepId,
                               int assetMapMeasurementDeleteId,
                               int deleteEngineStorageTypeId,
                               int stepNumber,
                               string listType,
                               string transactionSteps,
                               bool stepSucceeded,
                               bool transactionSucceeded,
                               DateTime transactionDate) :
                               base(assetMapMeasurementDeleteStepId, 
                               assetMapMeasurementDeleteId,
                               deleteEngineStorageTypeId, 
                               stepNumber, 
                               listType, 
                               transactionSteps, 
                               stepSucceeded,
                                transactionSucceeded, 
                                transactionDate) { }

    }
}
