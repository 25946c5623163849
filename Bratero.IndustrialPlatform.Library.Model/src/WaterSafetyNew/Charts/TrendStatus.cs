/*
 * Pairs a status label with two site counts, one initial and one final. It stores them without
 * computing any difference between them.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts
{
    public class TrendStatus
    {
        public string Status { get; set; }
        public int TrendSitesInitial { get; set; }
        public int TrendSitesFinal { get; set; }

        public TrendStatus()
        {
        }

        public TrendStatus(string status,  int trendSitesInitial, int trendSitesFinal)
        {
            Status = status;
            TrendSitesInitial = trendSitesInitial;
            TrendSitesFinal = trendSitesFinal;
        }
    }
} 
