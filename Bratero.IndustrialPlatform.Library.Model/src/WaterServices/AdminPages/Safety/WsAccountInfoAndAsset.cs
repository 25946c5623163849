/*
 * Groups the account info, asset list and overview that FEDWsAccountAndAdminInfo converts into its
 * front-end form.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsAccountInfoAndAsset
    {
        public WsAcountInfo AdminPageAccountInfo { get; set; }
        public List<WsAsset> WsAssets { get; set; }

        public WsOverview WsOverview { get; set; }
    }
}
