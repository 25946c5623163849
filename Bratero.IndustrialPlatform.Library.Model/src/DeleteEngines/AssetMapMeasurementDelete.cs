using Bratero.IndustrialPlatform.Library.Entity.DeleteEngines;

namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines
{
    /// <summary>
    /// AssetMapMeasurementDelete Entity.Contains all the information about the deleted asset map measurements.
    /// </summary>
    public class AssetMapMeasurementDelete : AssetMapMeasurementDeleteEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDelete"/> class.
        /// </summary>
        public AssetMapMeasurementDelete() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetMapMeasurementDelete"/> class.
        /// </summary>
        /// <param name="assetMapMeasurementDeleteId">The asset map measurement delete identifier.</param>
        /// <param name="deleteItemId">The delete item identifier.</param>
        /// <param name="deleteEngineItemTypeId">The delete engine item type identifier.</param>
        /// <param name="stackTrace">The stack trace.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="attempts">The attempts.</param>
        /// <param name="deleteSucceeded">if set to <c>true</c> [delete succeeded].</param>
        /// <param name="assetCpId">The asset cp identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="assetTypeId">The asset type identifier.</param>
        /// <param name="assetSubTypeId">The asset sub type identifier.</param>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="measurementStuiTypeStuiKey">The measurement stui type stui key.</param>
        /// <param name="miToContextPointId">The mi to context point identifier.</param>
        /// <param name="miToContextPointName">Name of the mi to context point.</param>
        /// <param name="miToContextPointTypeId">The mi to context point type identifier.</param>
        /// <param name="miToContextPointSubTypeId">The mi to context point sub type identifier.</param>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="datasourceTypeId">The datasource type identifier.</param>
        /// <param name="datasourceSubTypeId">The datasource sub type identifier.</param>
        public AssetMapMeasurementDelete(long assetMapMeasurementDeleteId, long deleteItemId, int deleteEngineItemTypeId, string stackTrace, long createdBy, int attempts, bool deleteSucceeded,
            long? assetCpId, string assetName, int? assetTypeId, int? assetSubTypeId, long? measurementInstanceId, long? measurementId, short stuiTypeId, int? stuiId, string measurementStuiTypeStuiKey,
            long? miToContextPointId, string miToContextPointName, int? miToContextPointTypeId, int? miToContextPointSubTypeId, long? datasourceCpId, string datasourceName, int? datasourceTypeId, int? datasourceSubTypeId) :
            base(assetMapMeasurementDeleteId, deleteItemId, deleteEngineItemTypeId, stackTrace, createdBy, attempts, deleteSucceeded, assetCpId, assetName, assetTypeId, assetSubTypeId, measurementInstanceId,
                measurementId, stuiTypeId, stuiId, measurementStuiTypeStuiKey, miToContextPointId, miToContextPointName, miToContextPointTypeId, miToContextPointSubTypeId, datasourceCpId,
                datasourceName, datasourceTypeId, datasourceSubTypeId)
        {
        }
    }
}
