/*
 * Local store for site records in the SQLite database reached through SQLiteHelper.DB.
 * AddOrUpdateSite turns an incoming SiteMetric into an entity and uses GetSiteByIdAsync, keyed on
 * SiteId, to decide between insert and update. Other callers can overwrite an entity directly or
 * read the whole sorted list.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories
{
    public class SitesRepository : ISitesRepository
    {
        public SitesRepository()
        {
        }

        public async Task AddOrUpdateSite(SiteMetric siteMetric)
        {
            // get the entity by the site id, if it returns null, insert the record otherwise update it.
            EdataSitesEntity edataSitesEntity = null;
            // The display name is composed as name, city and street, so name "N", city "C" and
            // street "S" are stored as "N - C, S".
            EdataSitesEntity entityToSave = new EdataSitesEntity()
            {
                SiteId = siteMetric.SiteId,
                SiteName = siteMetric.SiteName + " - " + siteMetric.SiteCity + ", " + siteMetric.SiteStreet,
                IsFavourite = siteMetric.IsFavorite,
                SiteCity = siteMetric.SiteCity,
                SiteCountry = siteMetric.SiteCountry,
                ModifiedOn = siteMetric.ModifiedOn,
                StateProvince = siteMetric.SiteStateProvince
            };
            // A null result means this SiteId has no local row yet and selects the insert branch.
            edataSitesEntity = await GetSiteByIdAsync(siteMetric.SiteId);
            if (edataSitesEntity == null)
            {
                // CreatedOn is set only on first insert, from local time.
                entityToSave.CreatedOn = System.DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(entityToSave);
            }
            else
            {
                // Copying CreatedOn and EdataSiteId from the stored row keeps the original
                // creation time and gives the update the stored row's identifier.
                entityToSave.CreatedOn = edataSitesEntity.CreatedOn;
                entityToSave.EdataSiteId = edataSitesEntity.EdataSiteId;
                await SQLiteHelper.DB.UpdateAsync(entityToSave);
            }
        }

        public async Task UpdateSiteEntity(EdataSitesEntity siteToUpdate)
        {
            // Writes the entity exactly as passed, with no lookup.
            await SQLiteHelper.DB.UpdateAsync(siteToUpdate);
        }
        public async Task<List<EdataSitesEntity>> GetAllMySitesAsync()
        {
            // Favourite sites are requested first, followed by name and city ordering.
            List<EdataSitesEntity> myAssets =
            await SQLiteHelper.DB.Table<EdataSitesEntity>()
                .OrderByDescending(c => c.IsFavourite)
                .OrderBy(c => c.SiteName)
                .OrderBy(c => c.SiteCity)
                .ToListAsync();
            return myAssets;
        }

        public async Task<EdataSitesEntity> GetSiteByIdAsync(long siteId)
        {
            // Returns the first row with this SiteId, or null when there is none.
            EdataSitesEntity getSite = await SQLiteHelper.DB.Table<EdataSitesEntity>().Where(i => i.SiteId == siteId).FirstOrDefaultAsync();

            return getSite;
        }
    }
}
