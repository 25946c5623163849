using Bratero.IndustrialPlatform.Library.Entity.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines
{
    /// <summary>
    /// AssetMapMeasurementDeleteStep Entity.Holds the step when deleting a list of items.
    /// </summary>
    public class AssetMapMeasurementDeleteStep : AssetMapMeasurementDeleteStepEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteStep"/> class.
        /// </summary>
        public AssetMapMeasurementDeleteStep() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteStep"/> class.
        /// </summary>
        /// <param name="assetMapMeasurementDeleteStepId">The asset map measurement delete step identifier.</param>
        /// <param name="assetMapMeasurementDeleteId">The asset map measurement delete identifier.</param>
        /// <param name="deleteEngineStorageTypeId">The delete engine storage type identifier.</param>
        /// <param name="stepNumber">The step number.</param>
        /// <param name="listType">Type of the list.</param>
        /// <param name="transactionSteps">The transaction steps.</param>
        /// <param name="stepSucceeded">if set to <c>true</c> [step succeeded].</param>
        /// <param name="transactionSucceeded">if set to <c>true</c> [transaction succeeded].</param>
        /// <param name="transactionDate">The transaction date.</param>
        public AssetMapMeasurementDeleteStep(long assetMapMeasurementDeleteStepId, long assetMapMeasurementDeleteId, int deleteEngineStorageTypeId, int stepNumber, string listType, string transactionSteps, bool stepSucceeded, bool transactionSucceeded, DateTime transactionDate) :
            base(assetMapMeasurementDeleteStepId, assetMapMeasurementDeleteId, deleteEngineStorageTypeId, stepNumber, listType, transactionSteps, stepSucceeded, transactionSucceeded, transactionDate)
        {
        }
    }
}
