/*
 * Links a corporate account context point to one site context point by their ids; each instance
 * carries a single pair, so several sites need several instances.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class CorporateSiteContextPointMapEntity
    {
        public long CorporateAccountCpId { get; set; }
  
        public long SiteCpId { get; set; }

        public CorporateSiteContextPointMapEntity()
        {

        }

        public CorporateSiteContextPointMapEntity(long corporateAccountCpId, long siteCpId)
        {
            CorporateAccountCpId = corporateAccountCpId;
            SiteCpId = siteCpId;
        }
    }
}
