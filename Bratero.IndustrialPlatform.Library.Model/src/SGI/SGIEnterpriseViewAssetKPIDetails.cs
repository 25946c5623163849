/*
 * Groups nullable KPI values for one asset with the asset and site context points. The two context
 * points are public fields, not properties, and each starts as a new empty ContextPoint rather
 * than null.
 */
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.SGI
{
    public class SGIEnterpriseViewAssetKPIDetails
    {
        public double? CleanlinessFactorCurrent { get; set; }
        public double? BoilOutCleanlinessFactorCurrent { get; set; }
        public double? StartCleanlinessFactorPrevCampaign { get; set; }
        public double? MassOfP2O5Produced { get; set; }
        public double? SteamConsumptionPerMtP2O5 { get; set; }
        public double? SteamConsumptionPerMtWater { get; set; }
        public ContextPoint assetContextPoint = new ContextPoint();
        public ContextPoint siteContextPoint = new ContextPoint();

    }
}
