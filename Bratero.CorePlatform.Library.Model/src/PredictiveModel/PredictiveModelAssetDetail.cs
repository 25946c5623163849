/*
 * Bundles an asset id and a data source id with sold-to and ship-to strings; the only constructor
 * requires all four, so the class has no parameterless form.
 */
namespace Bratero.CorePlatform.Library.Model.PredictiveModel
{
    public class PredictiveModelAssetDetail
    {
        public long AssetId { get; set; }
        public long DataSourceId { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }

        public PredictiveModelAssetDetail(long assetId, long dataSourceId, string soldTo, string shipTo)
        {
            AssetId = assetId;
            DataSourceId = dataSourceId;
            SoldTo = soldTo;
            ShipTo = shipTo;
        }
    }
}
