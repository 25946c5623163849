using Bratero.IndustrialPlatform.Library.Entity.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines
{
    /// <summary>
    /// AssetMapMeasurementDeleteKey Entity.Holds the transaction dates of individual tables when deleting all records for the DeleteItemId and DeleteItemTypeId.
    /// </summary>
    public class AssetMapMeasurementDeleteKey : AssetMapMeasurementDeleteKeyEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteKey"/> class.
        /// </summary>
        public AssetMapMeasurementDeleteKey() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDeleteKey"/> class.
        /// </summary>
        /// <param name="assetMapMeasurementDeleteKeyId">The asset map measurement delete key identifier.</param>
        /// <param name="assetMapMeasurementDeleteId">The asset map measurement delete identifier.</param>
        /// <param name="deleteItemId">The delete item identifier.</param>
        /// <param name="deleteEngineItemTypeId">The delete engine item type identifier.</param>
        /// <param name="transactionDate">The transaction date.</param>
        public AssetMapMeasurementDeleteKey(long assetMapMeasurementDeleteKeyId, long assetMapMeasurementDeleteId, long deleteItemId, int deleteEngineItemTypeId, DateTime? transactionDate) :
            base(assetMapMeasurementDeleteKeyId, assetMapMeasurementDeleteId, deleteItemId, deleteEngineItemTypeId, transactionDate)
        {
        }
    }
}
