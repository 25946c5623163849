/*
 * Keeps sites on the device. AddOrUpdateSite takes a platform SiteMetric, while UpdateSiteEntity
 * and both reads use stored EdataSitesEntity objects, one by long id or all at once.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces
{
    public interface ISitesRepository
    {
        Task AddOrUpdateSite(SiteMetric userSite);
        Task UpdateSiteEntity(EdataSitesEntity siteToUpdate);
        Task<List<EdataSitesEntity>> GetAllMySitesAsync();
        Task<EdataSitesEntity> GetSiteByIdAsync(long siteId);
    }
}
