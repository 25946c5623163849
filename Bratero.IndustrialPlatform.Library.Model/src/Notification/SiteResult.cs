/*
 * Site row whose constructors each fill a different subset of fields; whatever a constructor does
 * not set stays 0 or null, so readers cannot tell an unset id from a real 0.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class SiteResult
    {
        public SiteResult() { }
        /// <summary>
        /// Name and context point only; the type ids, UserId and AllSiteAccess stay 0.
        /// </summary>
        public SiteResult(long siteId, string siteName, long contextPointId)
        {
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.ContextPointId = contextPointId;
        }
        /// <summary>
        /// Sets SiteId alone; SiteName stays null.
        /// </summary>
        public SiteResult(long siteId)
        {
            this.SiteId = siteId;           
        }
        public SiteResult(long siteId, string siteName, long contextPointId, int contextPointTypeId, int contextPointSubTypeId)
        {
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
        }
        /// <summary>
        /// Same as the five-argument form, but userId comes second, right after siteId.
        /// </summary>
        public SiteResult(long siteId, long userId, string siteName, long contextPointId, int contextPointTypeId, int contextPointSubTypeId)
        {
            this.SiteId = siteId;
            this.UserId = userId;
            this.SiteName = siteName;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
        }
        /// <summary>
        /// User and site name only; ContextPointId stays 0.
        /// </summary>
        public SiteResult(long siteId, long userId, string siteName)
        {
            this.SiteId = siteId;
            this.UserId = userId;
            this.SiteName = siteName;
        }
        /// <summary>
        /// AllSiteAccess is an int, not a bool, so any integer is kept as given.
        /// </summary>
        public SiteResult(long siteId, string siteName, long contextPointId, int allSiteAccess)
        {
            this.SiteId = siteId;
            this.SiteName = siteName;
            this.ContextPointId = contextPointId;
            this.AllSiteAccess = allSiteAccess;
        }

        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public long UserId { get; set; }
        public int AllSiteAccess { get; set; }
    }
}
