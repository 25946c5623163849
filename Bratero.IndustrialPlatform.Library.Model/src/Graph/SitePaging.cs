using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Paging and search request for sites. The StringLength limits act only where data annotations
    /// are validated.
    /// </summary>
    public class SitePaging
    {
        /// <summary>
        /// String Dag name that may be present while performing Search for Sites
        /// </summary>
        [StringLength(254)]
        public string Dag { get; set; }
        /// <summary>
        /// The page values are not range checked in this class.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// string Search text user has entered
        /// </summary>
        [StringLength(4000)]
        public string SearchString { get; set; }
        public IEnumerable<long> SearchIds { get; set; }
        public ServiceType ServiceTypeId { get; set; }//Property to add search throgh service type id

        /// <summary>
        /// Search On which Search is to be Performed
        /// </summary>
        public SiteSearchType SiteSearchType { get; set; }
        /// <summary>
        /// cptypeid and subtypes id list
        /// </summary>
        public IEnumerable<CpSubTypeChildSubType> ChildrenCpTypeAndSubType { get; set; }
    }
}
