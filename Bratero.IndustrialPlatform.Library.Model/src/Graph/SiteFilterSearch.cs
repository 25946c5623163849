/*
 * Groups seven sets of FilterSearch values, one for each filter category. The constructor creates
 * none of them, so each set is null until assigned. Duplicates are judged by FilterSearch's own
 * equality rules.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteFilterSearch
    {
        public HashSet<FilterSearch> CvocCorporateAccounts { get; set; }
        public HashSet<FilterSearch> CvocCustomers { get; set; }
        public HashSet<FilterSearch> EvocSalesAccounts { get; set; }
        public HashSet<FilterSearch> EvocDistricts { get; set; }
        public HashSet<FilterSearch> EvocTerritories { get; set; }
        public HashSet<FilterSearch> BrateroGeographyRegions { get; set; }
        public HashSet<FilterSearch> BrateroGeographyCountries { get; set; }

        public SiteFilterSearch()
        { }
    }
}
