using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Entity.DeleteEngines
{
    /// <summary>
    /// One item named for deletion under an asset map measurement delete request, linked to the
    /// request through AssetMapMeasurementDeleteId.
    /// </summary>
    public class AssetMapMeasurementDeleteKeyEntity
    {
        /// <summary>
        /// Unique Identifier for the Asset Map Measurement Delete item
        /// </summary>
        public long AssetMapMeasurementDeleteKeyId { get; set; }

        /// <summary>
        /// The Link Record that tells what Asset Map Measurement was requested. 
        /// </summary>
        public long AssetMapMeasurementDeleteId { get; set; }

        /// <summary>
        /// The DeleteEngineItemType that tells us what we are deleting for this entity. This is used to identify the type of item deletion.
        /// </summary>
        public DeleteEngineItemType DeleteEngineItemType { get; set; }

        /// <summary>
        /// This is the unique identifier for the item we are deleting. This is used to identify the specific item to be deleted.
        /// </summary>
        public long DeleteItemId { get; set; }

        /// <summary>
        /// This is the unique identifier for the Transaction date for the item we are deleting. This is used to identify the specific time.
        /// </summary>
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Constructor to create a new instance of AssetMapMeasurementDeleteKeyEntity.
        /// </summary>
        public AssetMapMeasurementDeleteKeyEntity() { }

        /// <summary>
        /// Constructor used when the key row is read back; the item type arrives as its integer id
        /// and the transaction date may be null.
        /// </summary>
        public AssetMapMeasurementDeleteKeyEntity(long assetMapMeasurementDeleteKeyId, long assetMapMeasurementDeleteId, long deleteItemId, int deleteEngineItemTypeId, DateTime? transactionDate)
        {
            AssetMapMeasurementDeleteKeyId = assetMapMeasurementDeleteKeyId;
            AssetMapMeasurementDeleteId = assetMapMeasurementDeleteId;
            DeleteItemId = deleteItemId;
            // The integer is cast to the enum without a range check, so an id with no matching
            // member is kept as an unnamed DeleteEngineItemType value rather than rejected.
            DeleteEngineItemType = (DeleteEngineItemType)deleteEngineItemTypeId;
            TransactionDate = transactionDate;            
        }


    }
}
