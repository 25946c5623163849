using Bratero.IndustrialPlatform.Library.Entity.DeleteEngines;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines
{
    /// <summary>
    /// AssetMapMeasurementDeleteTran Entity.The step Table is simplified that each step is a hold back step or a drop step.
    /// </summary>
    public class AssetMapMeasurementDeleteTran : AssetMapMeasurementDeleteTranEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteTran"/> class.
        /// </summary>
        public AssetMapMeasurementDeleteTran() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteTran"/> class.
        /// </summary>
        /// <param name="assetMapMeasurementDeleteTransId">The asset map measurement delete tranasaction identifier.</param>
        /// <param name="assetMapMeasurementDeleteId">The asset map measurement delete identifier.</param>
        /// <param name="deleteEngineStorageTypeId">The delete engine storage type identifier.</param>
        /// <param name="transactionSucceeded">if set to <c>true</c> [transaction succeeded].</param>
        /// <param name="attempts">The attempts.</param>
        /// <param name="stackTrace">The stack trace.</param>
        /// <param name="transactionDate">The transaction date.</param>
        public AssetMapMeasurementDeleteTran(long assetMapMeasurementDeleteTransId, long assetMapMeasurementDeleteId, int deleteEngineStorageTypeId, bool transactionSucceeded, int attempts, string stackTrace, DateTime? transactionDate) :
            base(assetMapMeasurementDeleteTransId, assetMapMeasurementDeleteId, deleteEngineStorageTypeId, transactionSucceeded, attempts, stackTrace, transactionDate)
        {
        }
    }
}
