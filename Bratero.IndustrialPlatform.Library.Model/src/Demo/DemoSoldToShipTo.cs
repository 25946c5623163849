/*
 * One entry of DemoJson's list, describing a site sold-to/ship-to and its Oclan sold-to/ship-to
 * with a date range and an active flag. Unlike DemoCpIds it carries no CP ids and keeps StartDate
 * and EndDate as strings, so any date parsing happens wherever the entry is used.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Demo
{
    /// <summary>
    /// DemoSoldToShipTo.
    /// </summary>
    public class DemoSoldToShipTo
    {
        public string SiteSoldTo { get; set; }
        public string SiteShipTo { get; set; }
        public string OclanSoldTo { get; set; }
        public string OclanShipTo { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public bool UseDateRange { get; set; }
        public bool IsActive { get; set; }

        public DemoSoldToShipTo()
        {
        }

        public DemoSoldToShipTo(string siteSoldTo, string siteShipTo, string oclanSoldTo, string oclanShipTo, string startDate, string endDate, bool useDateRange, bool isActive)
        {
            SiteSoldTo = siteSoldTo;
            SiteShipTo = siteShipTo;
            OclanSoldTo = oclanSoldTo;
            OclanShipTo = oclanShipTo;
            StartDate = startDate;
            EndDate = endDate;
            UseDateRange = useDateRange;
            IsActive = isActive;
        }
    }
}
