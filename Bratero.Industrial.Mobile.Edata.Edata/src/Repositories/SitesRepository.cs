/*
 * Keeps the local SQLite table of sites in step with site metrics and reads it back.
 * AddOrUpdateSite looks up the stored row first, so it can choose between insert and update and
 * keep that row's original creation time. The other methods read or write EdataSitesEntity rows
 * directly through the shared SQLiteHelper.DB connection.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces; 

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories
{
    public class SitesRepository : ISitesRepository
    {
        public SitesRepository()
        {
        }

        /// <summary>
        /// A new entity is built from the metric rather than edited in place. SiteName joins name,
        /// city and street, so "North Plant", "Leeds" and "Mill Road" become "North Plant - Leeds,
        /// Mill Road".
        /// </summary>
        public async Task AddOrUpdateSite(SiteMetric siteMetric)
        {
            var site = await GetSiteByIdAsync(siteMetric.SiteId).ConfigureAwait(false);
            {
                var eSite = new EdataSitesEntity()
                {
                    SiteId = siteMetric.SiteId,
                    SiteName = siteMetric.SiteName + " - " + siteMetric.SiteCity + ", " + siteMetric.SiteStreet,
                    IsFavourite = siteMetric.IsFavorite,
                    SiteCity = siteMetric.SiteCity,
                    SiteCountry = siteMetric.SiteCountry,
                    ModifiedOn = siteMetric.ModifiedOn,
                    StateProvince = siteMetric.SiteStateProvince,
                    CreatedOn = site?.CreatedOn ?? DateTime.Now
                };

                if (site == null)
                {
                    await SQLiteHelper.DB.InsertAsync(eSite).ConfigureAwait(false);
                }
                else
                {
                    await SQLiteHelper.DB.UpdateAsync(eSite).ConfigureAwait(false);
                }
            }
        }

        public async Task UpdateSiteEntity(EdataSitesEntity siteToUpdate)
        {
            await SQLiteHelper.DB.UpdateAsync(siteToUpdate);
        }

        public async Task<List<EdataSitesEntity>> GetAllMySitesAsync()
        {
            // Sorts by the favourite flag descending, then by SiteName and SiteCity. An empty
            // table gives an empty list.
            var sites = await SQLiteHelper.DB.Table<EdataSitesEntity>().OrderByDescending(c => c.IsFavourite).OrderBy(c => c.SiteName).OrderBy(c => c.SiteCity).ToListAsync();
            return sites;
        }

        public async Task<EdataSitesEntity?> GetSiteByIdAsync(long siteId)
        {
            // Returns null when no row has this SiteId, and AddOrUpdateSite relies on that null to
            // choose insert.
            var site = await SQLiteHelper.DB.Table<EdataSitesEntity>().Where(i => i.SiteId == siteId).FirstOrDefaultAsync();
            return site;
        }
    }
}
