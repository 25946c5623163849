/*
 * Declares asynchronous site storage: a platform SiteMetric is added or updated, a stored
 * EdataSitesEntity is updated, and sites are read as a list or by numeric id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialPlatform.Library.Model.Graph;

namespace Bratero.IndustrialApps.Edata.Repositories.Interfaces
{
    public interface ISitesRepository
    {
        Task AddOrUpdateSite(SiteMetric userSite);

        Task UpdateSiteEntity(EdataSitesEntity siteToUpdate);

        Task<List<EdataSitesEntity>> GetAllMySitesAsync();

        Task<EdataSitesEntity> GetSiteByIdAsync(long siteId);
    }
}
