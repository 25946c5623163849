/*
 * Response for one data-source context point, listing the assets mapped from it, each paired with
 * a target context point and measurement instance.
 */
namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    public class UtilityAutoAssetOfflineMappingResponse
    {
        public long DatasourceCpId { get; set; }
        public List<UtilityAutoMappingAssetDetail> AssetDetails { get; set; }
    }

    public class UtilityAutoMappingAssetDetail
    {
        public long AssetCpId { get; set; }
        public long ToContextPointId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
    }
}
