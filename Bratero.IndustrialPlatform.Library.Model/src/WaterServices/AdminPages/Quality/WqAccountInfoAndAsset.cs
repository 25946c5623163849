/*
 * Groups one quality account's info, its overview and its asset list into one object; the
 * parameterless constructor leaves all three null.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqAccountInfoAndAsset
    {
        public WqAcountInfo AdminPageAccountInfo { get; set; }
        public WqOverview WqOverview { get; set; }
        public List<WqAsset> AdminPageAssets { get; set; }
        
        public WqAccountInfoAndAsset() { }
    }
}
