/*
 * Holds one site's growth-risk record: site id and name, a date, and free-text range and status
 * values. It is a plain data holder with no checks, and either constructor can build it.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew
{
    public class LegionellaGrowthRisk
    {
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public DateTime Date { get; set; }
        public string Range { get; set; }
        public string Status { get; set; }

        public LegionellaGrowthRisk()
        {

        }

        public LegionellaGrowthRisk(long siteId, string siteName, DateTime date, string range, string status)
        {
            SiteId = siteId;
            SiteName = siteName;
            Date = date;
            Range = range;
            Status = status;
        }
    }
}
